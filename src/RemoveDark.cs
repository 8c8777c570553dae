using UnityEngine;

/// <summary>
/// Starting the Dark object's animator is the whole effect; nothing here stops it again.
/// </summary>
public class RemoveDark : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if(other.transform.tag=="Dark")
		{
			other.transform.gameObject.GetComponent<Animator> ().enabled = true;
		}
	}
}
