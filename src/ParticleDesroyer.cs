using UnityEngine;

/// <summary>
/// Attach to spawned particle prefabs so each copy removes itself three seconds after it starts.
/// </summary>
public class ParticleDesroyer : MonoBehaviour {

    // Use this for initialization
    void Start () {
        Invoke("DestroyMyParticles", 3f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void DestroyMyParticles()
    {
        Destroy(gameObject);
    }
}
