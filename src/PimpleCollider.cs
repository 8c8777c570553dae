using UnityEngine;

/// <summary>
/// Sits on the tool; each touch of a "Pimple" hides that pimple and counts one toward the spa
/// total.
/// </summary>
public class PimpleCollider : MonoBehaviour
{
    public SpaController spaControllerObjects;

    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.transform.tag == "Pimple")
        {
            // Hiding the pimple stops more collisions with it, so each one counts only once.
            other.transform.gameObject.SetActive(false);
            spaControllerObjects.pimpleCounter++;
            // Spawns the sound prefab so it can play on its own.
            Instantiate(spaControllerObjects.ouchSound);
        }

    }
}
