using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class DeactiveParticle : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Deactive());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Destroys the whole object one second after Start, so every spawned effect is short-lived.
    /// </summary>
    IEnumerator Deactive()
    {
        yield return new WaitForSeconds(1f);
        Destroy(gameObject);
    }
}
