using UnityEngine;

public class ParticleLayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Moves the emitter renderer to the Foreground sorting layer so particles draw above the
        // sprites.
        GetComponent<ParticleEmitter>().GetComponent<Renderer>().sortingLayerName = "Foreground";
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
