/*
 * Drives a makeup screen where four buttons each step through eight looks (lens, blush, lipstick,
 * eye shadow), with one object per category visible at a time. Each press plays a sound, advances
 * that category's index with wrap-around, swaps which object is active and spawns particle
 * prefabs. The Next button stores the four indices in PlayerPrefs and loads the nail scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;


public class MakeupController : MonoBehaviour {

    /// <summary>
    /// Each of the four arrays needs at least eight entries, because the cycling methods index up
    /// to 7.
    /// </summary>
    public GameObject[] lens;
    public GameObject[] chickShader;
    public GameObject[] lipStick;
    public GameObject[] eyeShader;

    /// <summary>
    /// Current index per category, from 0 to 7. Each starts at 0, and NextButton saves these
    /// values.
    /// </summary>
    private int lensNumber;
    private int chickShaderNumber;
    private int lipStickNumber;
    private int eyeShaderNumber;

    public AudioClip completeSound;
    public GameObject[] eyeParticels;
    public GameObject lipParticles;

    // Use this for initialization
    void Start() {
        Chartboost.cacheInterstitial(CBLocation.Default);

        // The loop runs over lens.Length but indexes all four arrays, so the other three must be
        // at least as long. Every look starts hidden.
        for (int i = 0; i < lens.Length; i++)
        {
            lens[i].SetActive(false);
            chickShader[i].SetActive(false);
            lipStick[i].SetActive(false);
            eyeShader[i].SetActive(false);
        }

        UniversalAnalytics.LogScreenView(SceneManager.GetActiveScene().name);

    }

    // Update is called once per frame
    void Update()
    {
        
	}

    public void EyeLens()
    {
        AudioSource.PlayClipAtPoint(completeSound, transform.position);

        // Trace: the first press turns 0 into 1, so it shows lens[1] and hides lens[0]. Entry 0
        // first appears on the eighth press, when 8 wraps to 0.
        lensNumber++;

        if(lensNumber > 7)
        {
            lensNumber = 0;
        }

        // On wrap there is no index -1, so the previous look, entry 7, is hidden explicitly.
        if(lensNumber == 0)
        {
            lens[7].SetActive(false);
        }

        lens[lensNumber].SetActive(true);
        if(lensNumber != 0)
        { 
            lens[lensNumber - 1].SetActive(false);
        }
        // Spawns a fresh copy of every eye particle prefab on each press.
        for(int i  =0;i<eyeParticels.Length;i++)
        {
            Instantiate(eyeParticels[i]);
        }





    }

    public void Blusher()
    {
        AudioSource.PlayClipAtPoint(completeSound, transform.position);

        chickShaderNumber++;
        if (chickShaderNumber > 7)
        {
            chickShaderNumber = 0;
        }

        if (chickShaderNumber == 0)
        {
            chickShader[7].SetActive(false);
        }

        chickShader[chickShaderNumber].SetActive(true);
        if (chickShaderNumber != 0)
        {
            chickShader[chickShaderNumber - 1].SetActive(false);
        }
        // Unlike EyeLens, this only instantiates prefabs whose activeInHierarchy is false.
        for (int i = 0; i < eyeParticels.Length; i++)
        {
            if (!eyeParticels[i].activeInHierarchy)
            {
                Instantiate(eyeParticels[i]);
            }
        }

    }

    public void LipStick()
    {
        AudioSource.PlayClipAtPoint(completeSound, transform.position);

        lipStickNumber++;
        if (lipStickNumber > 7)
        {
            lipStickNumber = 0;
        }

        if (lipStickNumber == 0)
        {
            lipStick[7].SetActive(false);
        }

        lipStick[lipStickNumber].SetActive(true);
        if (lipStickNumber != 0)
        {
            lipStick[lipStickNumber - 1].SetActive(false);
        }


        // Lipstick spawns its single particle prefab instead of the eye ones, under the same
        // activeInHierarchy check.
        if (lipParticles.activeInHierarchy == false)
        {
            Instantiate(lipParticles);
        }



    }

    public void EyeShader()
    {
        AudioSource.PlayClipAtPoint(completeSound, transform.position);

        eyeShaderNumber++;

        if (eyeShaderNumber > 7)
        {
            eyeShaderNumber = 0;
        }

        if (eyeShaderNumber == 0)
        {
            eyeShader[7].SetActive(false);
        }

        eyeShader[eyeShaderNumber].SetActive(true);
        if (eyeShaderNumber != 0)
        {
            eyeShader[eyeShaderNumber - 1].SetActive(false);
        }
        for (int i = 0; i < eyeParticels.Length; i++)
        {
            if (!eyeParticels[i].activeInHierarchy)
            {
                Instantiate(eyeParticels[i]);
            }
        }


    }

    public void NextButton()
    {
        AdsManager.ShowGameStateAd(eGameStates.GAMEPLAY);
        // Saved under fixed key names; any code reading them must use the same strings.
        PlayerPrefs.SetInt("lensNumber", lensNumber);
        PlayerPrefs.SetInt("chickShaderNumber", chickShaderNumber);
        PlayerPrefs.SetInt("lipStickNumber", lipStickNumber);
        PlayerPrefs.SetInt("eyeShaderNumber", eyeShaderNumber);
        SceneManager.LoadScene("NailDecoration");
    }

}
