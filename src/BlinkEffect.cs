using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BlinkEffect : MonoBehaviour
{
    public GameObject onEfect, offEffect;
    // Start is called before the first frame update
    void Start()
    {
        // Toggles every 0.4 seconds, starting 0.4 seconds after Start; the string must match the
        // OnMyEffect method name.
        InvokeRepeating("OnMyEffect", 0.4f, 0.4f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// onEfect's current state decides the swap, so offEffect always ends up in the opposite state.
    /// </summary>
    void OnMyEffect()
    {
        if (onEfect.activeInHierarchy)
        {
            onEfect.SetActive(false);
            offEffect.SetActive(true);
        }
        else
        {
            onEfect.SetActive(true);
            offEffect.SetActive(false);
        }
    }
}
