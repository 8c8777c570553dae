/*
 * Marks one water spot: a Soap hit shows its image and adds to the shared Controller counter, a
 * Shower hit hides it and subtracts, and each hit switches its own collider off.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaterCOntroller : MonoBehaviour 
{
	public Controller objects;
	private bool isSoapComplete;

	void Update()
	{
		// Fires SoapComplete once, when the shared count reads exactly 39.
		if (objects.counter == 39 && isSoapComplete == false) {
			objects.SoapComplete ();
			isSoapComplete = true;
		}
	}


	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.transform.tag == "Soap") {
			gameObject.GetComponent <Image> ().enabled = true;
			objects.counter++;
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		}

		if (other.transform.tag == "Shower") {
			gameObject.GetComponent <Image> ().enabled = false;
			objects.counter--;
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		}
	}
}
