/*
 * Switches the pulker image between the pick and unpick sprites on contact with "Hair"-tagged
 * bodies. On entering, it freezes the hair's Rigidbody2D in X and rotation. On leaving, it
 * disables the hair's BoxCollider2D and adds one to the spa controller's hairCounter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PulkerCollidier : MonoBehaviour
{
    public Image pulker;
    public Sprite pick;
    public Sprite unpick;
    public SpaController spaObject;


    // Use this for initialization
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if(other.transform.tag == "Hair")
        {
            other.transform.gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
            pulker.sprite = pick;
        }
    }
    private void OnCollisionExit2D(Collision2D other)
    {
        if(other.transform.tag == "Hair")
        {
            pulker.sprite = unpick;
            other.transform.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            spaObject.hairCounter++;

        }
    }
}
