/*
 * Level picker: Level1 and Level2 act as a two-way toggle that swaps the green and red sprites and
 * reveals the next button, and NextButton shows the main-menu ad and then loads the chosen spa
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ChartboostSDK;

public class SelectionScreen : MonoBehaviour 
{
	public Sprite greenSelectLevel;
	public Sprite redSelectLevel;
	public Image levelOne;
	public Image levelTwo;

	public GameObject nextButton;

	private bool level1;
	private bool level2;

	// Use this for initialization
	void Start ()
    {
		// Preloads a Chartboost interstitial at the default location so the ad shown in NextButton
		// has one ready.
		Chartboost.cacheInterstitial (CBLocation.Default);
		levelOne.sprite = redSelectLevel;
		levelTwo.sprite = redSelectLevel;
		nextButton.SetActive (false);
		UniversalAnalytics.LogScreenView (SceneManager.GetActiveScene ().name);

	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("MainMenu");
        }
    }

	public void Level1()
	{
		levelOne.sprite = greenSelectLevel;
		levelTwo.sprite = redSelectLevel;
		nextButton.SetActive (true);
		level1 = true;
		level2 = false;
	}

	public void Level2()
	{
		levelOne.sprite = redSelectLevel;
		levelTwo.sprite = greenSelectLevel;
		nextButton.SetActive (true);
		level1 = false;
		level2 = true;
	}

	public void NextButton()
	{
		AdsManager.ShowGameStateAd (eGameStates.MAINMENU);
		// Neither flag is set until a level is tapped, and the next button stays hidden until
		// then.
		if (level1) {
			SceneManager.LoadScene ("SpaScene1");
		
		} else if(level2) {
			SceneManager.LoadScene ("SpaScene2");
		
		}
	}
}
