using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class EndScene : MonoBehaviour
{
    public GameObject homeButton, rateUsButton;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The scene name must match a scene added to the build.
    /// </summary>
    public void HomeButton()
    {
        SceneManager.LoadScene("MainMenu");
    }
    /// <summary>
    /// Opens the store page in the platform browser or store app so the player can rate.
    /// </summary>
    public void RateUsButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.girls.rock.band");
    }
}
