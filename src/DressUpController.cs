/*
 * Runs the dress-up screen. Start shows the lens, chickShader, lipStick and eyeShader picks saved
 * in PlayerPrefs. Hair, Shoe and Dress each step through their own array, showing one item and
 * hiding the previous, with a sound and a particle burst. CameraButton switches to a framed photo
 * view: it hides the camera and every option button, then shows the frame, home and rate buttons.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ChartboostSDK;

public class DressUpController : MonoBehaviour
{
    public GameObject[] lens;
    public GameObject[] chickShader;
    public GameObject[] lipStick;
    public GameObject[] eyeShader;
    public GameObject[] hairs;
    public GameObject[] shoe;
    public GameObject[] dress;
    /// <summary>
    /// Each index starts at 0, so the first press moves to index 1.
    /// </summary>
    private int hairNumber, shoeNumber, dressNumber;
    public AudioClip completeSound,captureSound;
    public GameObject[] buttons;
    public GameObject frame, camera, sound, particles;
    public GameObject homeButton, rateUsButton;
    // Start is called before the first frame update
    void Start()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
        // PlayerPrefs.GetInt returns 0 for a missing key, so a player with no saved choice sees
        // element 0 of each array.
        lens[PlayerPrefs.GetInt("lensNumber")].SetActive(true);
        chickShader[PlayerPrefs.GetInt("chickShaderNumber")].SetActive(true);
        lipStick[PlayerPrefs.GetInt("lipStickNumber")].SetActive(true);
        eyeShader[PlayerPrefs.GetInt("eyeShaderNumber")].SetActive(true);
        frame.SetActive(false);
        homeButton.SetActive(false);
        rateUsButton.SetActive(false);
        UniversalAnalytics.LogScreenView(SceneManager.GetActiveScene().name);
        AdsManager.ShowGameStateAd(eGameStates.MAINMENU);
        sound.SetActive(false);
        for (int a=0;a<buttons.Length;a++)
        {
            buttons[a].SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    public void Hair()
    {
        AudioSource.PlayClipAtPoint(completeSound, transform.position);
        // Cycles 0 to 4, so hairs needs at least five entries. For example, from 4 the index
        // becomes 5 and wraps to 0, then hairs[4] is hidden and hairs[0] shown.
        hairNumber++;
        if (hairNumber > 4)
        {
            hairNumber = 0;
        }
        if (hairNumber == 0)
        {
            hairs[4].SetActive(false);
        }
        hairs[hairNumber].SetActive(true);
        // Only a non-zero index hides its predecessor, because index 0 has none and the wrap case
        // above already hid the last item.
        if (hairNumber != 0)
        {
            hairs[hairNumber - 1].SetActive(false);
        }
        Instantiate(particles);
    }
    public void Shoe()
    {
        AudioSource.PlayClipAtPoint(completeSound, transform.position);
        shoeNumber++;
        // Same cycle as Hair over six entries, wrapping from 5 to 0.
        if (shoeNumber > 5)
        {
            shoeNumber = 0;
        }
        if (shoeNumber == 0)
        {
            shoe[5].SetActive(false);
        }
        shoe[shoeNumber].SetActive(true);
        if (shoeNumber != 0)
        {
            shoe[shoeNumber - 1].SetActive(false);
        }
        Instantiate(particles);
    }
    public void Dress()
    {
        AudioSource.PlayClipAtPoint(completeSound, transform.position);
        dressNumber++;
        // Same cycle over seven entries, wrapping from 6 to 0.
        if (dressNumber > 6)
        {
            dressNumber = 0;
        }
        if (dressNumber == 0)
        {
            dress[6].SetActive(false);
        }
        dress[dressNumber].SetActive(true);
        if (dressNumber != 0)
        {
            dress[dressNumber - 1].SetActive(false);
        }
        Instantiate(particles);
    }
    public void CameraButton()
    {
        AudioSource.PlayClipAtPoint(captureSound, transform.position);
        camera.SetActive(false);
        sound.SetActive(true);
        for(int a=0;a<buttons.Length;a++)
        {
            buttons[a].SetActive(false);
        }
        frame.SetActive(true);
        homeButton.SetActive(true);
        rateUsButton.SetActive(true);
        AdsManager.ShowGameStateAd(eGameStates.GAMEPLAY);
    }
    public void HomeButton()
    {
        SceneManager.LoadScene("MainMenu");
    }
    public void RateUsButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.girls.pj.party");
    }
}
