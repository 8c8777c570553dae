/*
 * Drives the scrub step of a spa level from collisions and from the scrub object's animator. A
 * Scrub-tagged hit reveals the scrub and starts its animation. Once the animation reaches its
 * complete state, Update unlocks the shower on SpaController. A Shower-tagged hit then plays the
 * reverse animation, and when that finishes Update ends both tools and swaps finishObject for
 * NextObject.
 */
using UnityEngine;

public class ScrubCollider : MonoBehaviour 
{
	public GameObject scrub;
	public Controller obj;
	public SpaController spaObject;
	/// <summary>
	/// These latches make each of the two Update branches run only once, even though the animator
	/// stays in the matching state for many frames.
	/// </summary>
	private bool isComplete;
	private bool oneTime;
	public GameObject[] finishObject;
	public GameObject[] NextObject;

	// Use this for initialization
	void Start () 
	{
		scrub.SetActive (false);
		for(int i=0;i<NextObject.Length;i++)
		{
			NextObject [i].SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(scrub.GetComponent<Animator>().GetCurrentAnimatorStateInfo (0).IsName("CompleteScrubAniamtion") && isComplete==false)
		{
			GameObject.Instantiate (obj.completeParticle);
			isComplete = true;
			spaObject.scrubUseInGame.SetActive(false);
			spaObject.useShower = true;
			spaObject.showerAnimator.enabled = true;
			spaObject.showerButtonPressable = true;
			GameObject.Instantiate (spaObject.completeSound);

		}

		if( scrub.GetComponent<Animator>().GetCurrentAnimatorStateInfo (0).IsName("ScrubReverseFisnish") && oneTime==false)
		{
			spaObject.useShower = false;
			spaObject.showerAnimator.enabled = false;
			spaObject.showerUseInGame.SetActive (false);
			spaObject.useScrub = false;
			// The loop indexes NextObject with the same index as finishObject, so NextObject needs
			// at least as many entries.
			for(int i=0;i<finishObject.Length;i++)
			{
				finishObject [i].SetActive (false);
				NextObject [i].SetActive (true);
			}
			GameObject.Instantiate (obj.completeParticle);
			GameObject.Instantiate (spaObject.completeSound);
			oneTime = true;
		}
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.transform.tag == "Scrub") {
			scrub.SetActive (true);
			scrub.GetComponent<Animator> ().enabled = true;	
			
		}

		 if(other.transform.tag=="Shower")
		{
			scrub.GetComponent<Animator>().Play("ScrubReverse");
		}
	}
}
