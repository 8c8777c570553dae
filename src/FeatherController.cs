/*
 * Records each feather's position when the scene starts. Whenever this object's 2D collider hits
 * one tagged End, it puts every feather back there.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class FeatherController : MonoBehaviour
{
    public GameObject[] feathers;
    private Vector3[] startPositions;
    // Start is called before the first frame update
    void Start()
    {
        // startPositions is indexed in step with feathers, so the reset loop pairs each feather
        // with its own saved spot.
        startPositions = new Vector3[feathers.Length];
        for(int a=0;a<feathers.Length;a++)
        {
            startPositions[a] = feathers[a].transform.position;
        }
    }

    // Update is called once per frame
    void Update() { }
    void OnCollisionEnter2D(Collision2D other)
    {
        print("ok");
        if (other.transform.tag == "End")
        {
            for (int a = 0; a < feathers.Length; a++)
            {
                feathers[a].transform.position = startPositions[a];
            }
        }
    }

}
