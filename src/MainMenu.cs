/*
 * Runs the main menu. Its buttons start hidden and appear one after another as the title, play and
 * more-fun animators reach named states. Escape opens an exit pop-up whose buttons appear with its
 * animation, and the handlers quit, load the Selection scene, show Chartboost more-apps or open a
 * store page. Once per calendar day, Update starts GetAdSettings, which downloads a
 * comma-separated list and stores four ad on/off flags in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;
using UnityEngine.Networking;
using System;

public class MainMenu : MonoBehaviour
{
    public Animator nameAnimator, playButtonAnimator, moreFunButtonAnimator, exitMenuAnimator;
    public GameObject playButton, moreFunButton, rateUsButton, exitYesButton, exitNoButton, exitMenu;
    /// <summary>
    /// Today as a yyyyMMdd integer, so a later day always compares larger than an earlier one.
    /// </summary>
    private int todayDate;

    private string secretKey = "mySecretKey";
    public string adSettingsURL = "http://ads.example/ads_mediations.php?package=com.example.girls.rock.band";
    // Start is called before the first frame update
    void Start()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
        playButton.SetActive(false);
        moreFunButton.SetActive(false);
        rateUsButton.SetActive(false);
        exitMenu.SetActive(false);
        UniversalAnalytics.LogScreenView(SceneManager.GetActiveScene().name);
        AdsManager.ShowGameStateAd(eGameStates.MAINMENU);
        todayDate = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
    }
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            exitMenu.SetActive(true);
        }
        // These checks run every frame, so each button is set active again while its animator
        // stays in the named state; SetActive(true) on an active object changes nothing.
        if (nameAnimator.GetCurrentAnimatorStateInfo(0).IsName("SecondHalfEnd"))
        {
            playButton.SetActive(true);
        }
        if (playButtonAnimator.GetCurrentAnimatorStateInfo(0).IsName("PlayButtonAnimationSecond"))
        {
            moreFunButton.SetActive(true);
        }
        if (moreFunButtonAnimator.GetCurrentAnimatorStateInfo(0).IsName("MoreFunAnimationFinish"))
        {
            rateUsButton.SetActive(true);
        }
        if (exitMenuAnimator.GetCurrentAnimatorStateInfo(0).IsName("ExitAnimationPopUp1"))
        {
            exitNoButton.SetActive(true);
            exitYesButton.SetActive(true);
        }
        // QuitDate reads 0 when it was never stored, so the first run fetches. GetAdSettings
        // stores today before yielding, which stops later frames from starting another download.
        if (todayDate > PlayerPrefs.GetInt("QuitDate"))
        {
            StartCoroutine(GetAdSettings());
        }
    }

    public void ExitYes()
    {
        Application.Quit();
    }
    public void ExitNo()
    {
        exitMenu.SetActive(false);
    }
    public void Play()
    {
        AdsManager.ShowGameStateAd(eGameStates.MAINMENU);
        SceneManager.LoadScene("Selection");
    }
    public void MoreFun()
    {
        Chartboost.showMoreApps(CBLocation.HomeScreen);
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.girls.pj.party");
    }


    IEnumerator GetAdSettings()
    {
        WWW priority_get = new WWW(adSettingsURL);
        // Writing QuitDate before the yield matters because the download spans several frames, and
        // Update would otherwise start a new coroutine on each of them.
        PlayerPrefs.SetInt("QuitDate", todayDate);
        yield return priority_get;

        // On a network error no ad setting is written, so the previously stored values stay in effect.
        if (priority_get.error == null)
        {
            // Reads four fields in the order AdMobIn, ChartBoostIn, UnityVideo, ChartBoostVideo;
            // for example, "1,0,1,1" stores 1, 0, 1 and 1.
            string[] adPriority = priority_get.text.Split(new char[] { ',' });
            // "0" is tested before "1", so a field holding both, such as "10", stores 0. A field
            // with neither falls to the default, which is 1 here.
            if (adPriority[0].Contains("0"))
            {
                PlayerPrefs.SetInt("AdMobIn", 0);
                PlayerPrefs.Save();
            }
            else if (adPriority[0].Contains("1"))
            {
                PlayerPrefs.SetInt("AdMobIn", 1);
                PlayerPrefs.Save();
            }
            else
            {
                PlayerPrefs.SetInt("AdMobIn", 1);
                PlayerPrefs.Save();
            }

            // Unlike AdMobIn, ChartBoostIn defaults to 0 when the field has neither digit.
            if (adPriority[1].Contains("0"))
            {
                PlayerPrefs.SetInt("ChartBoostIn", 0);
                PlayerPrefs.Save();
            }
            else if (adPriority[1].Contains("1"))
            {
                PlayerPrefs.SetInt("ChartBoostIn", 1);
                PlayerPrefs.Save();
            }
            else
            {
                PlayerPrefs.SetInt("ChartBoostIn", 0);
                PlayerPrefs.Save();
            }
            // UnityVideo defaults to 1.
            if (adPriority[2].Contains("0"))
            {
                PlayerPrefs.SetInt("UnityVideo", 0);
                PlayerPrefs.Save();
            }
            else if (adPriority[2].Contains("1"))
            {
                PlayerPrefs.SetInt("UnityVideo", 1);
                PlayerPrefs.Save();
            }
            else
            {
                PlayerPrefs.SetInt("UnityVideo", 1);
                PlayerPrefs.Save();
            }
            // ChartBoostVideo defaults to 0.
            if (adPriority[3].Contains("0"))
            {
                PlayerPrefs.SetInt("ChartBoostVideo", 0);
                PlayerPrefs.Save();
            }
            else if (adPriority[3].Contains("1"))
            {
                PlayerPrefs.SetInt("ChartBoostVideo", 1);
                PlayerPrefs.Save();
            }
            else
            {
                PlayerPrefs.SetInt("ChartBoostVideo", 0);
                PlayerPrefs.Save();
            }
        }
    }
}
