/*
 * Runs one spa level as a chain of tool stages. Each button shows a tool that follows the held
 * pointer, and Update polls counters and animator states to finish a stage and unlock the next.
 * Soap and pulker are pressable at start. The water-drop finish unlocks the pimple remover, six
 * pimples unlock the scrub, ten hairs the eye roller, the dark-circle finish the cucumbers, both
 * cucumber finishes the lotion, and the lotion finish the steam. A bool latch makes each
 * completion's particle, sound and unlocks happen once. After steam, a five-second timer shows an
 * ad and loads the matching make-up scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;

public class SpaController : MonoBehaviour
{
	public Animator soapAnimator;
	public Animator showerAnimator;
	public Animator towelAnimator;
	public Animator waterDropAnimation;
	public Animator pimpleRemoverAnimation;
	public Animator scrubAnimator;
	public Animator pulkerAnimator;
	public Animator eyeRollerAnimator;
	public Animator darkCircleAniamtor;
	public Animator cucumberAnimator;
	public Animator lotionAnimator;
	public Animator lotionInGameAnimator;
	public Animator lotionMaskAnimator;
	public Animator steamAnimator;

	public GameObject soapUseInGame;
	public GameObject showerUseInGame;
	public GameObject towelUseInGame;
	public GameObject pimpleRemoverUseInGame;
	public GameObject scrubUseInGame;
	public GameObject pulkerUseInGame;
	public GameObject eyeRollerUseInGame;
	public GameObject lotionInGame;
	public GameObject steamUseInGame;

	public Canvas myCanvas;

	private Vector2 pos;
	public bool useSoap;
	public bool useShower;
	public bool useTowel;
	public bool usePimpleRemover;
	public bool useScrub;
	public bool usePulker;
	public bool useEyeRoller;
	public bool useCucumber;

	public GameObject[] waterParticles;
	public GameObject[] eyeBrowHair;
	public Controller obj;

	private bool isParticle;
	private bool pimpleComplete;
	private bool hairComplte;
	private bool darkCircleComplete;
	private bool cucmberComplete;
	private bool lotionComplete;
	private bool isFinish;
	/// <summary>
	/// Seconds counted down by Update once SteamButton sets isFinish, so the level ends five
	/// seconds after steam starts.
	/// </summary>
	private float finishTime=5;

	/// <summary>
	/// Public counters raised outside this file; Update ends the pimple stage when pimpleCounter
	/// equals 6 and the eyebrow stage when hairCounter equals 10.
	/// </summary>
	public int pimpleCounter;
	public int hairCounter;

	public GameObject[] cucumber;

	/// <summary>
	/// Gates for the tool buttons: each button method acts only while its flag is true, and every
	/// one but SteamButton clears it, so a tool is picked up once; Update sets these flags as
	/// earlier stages finish.
	/// </summary>
	public bool soapButtonPressable;
	public bool showerButtonPressable;
	public bool towelButtonPressable;
	public bool pimplePickerButtonPressable;
	public bool scrubButtonPressable;
	public bool pulkerButtonPressable;
	public bool eyeRollerButtonPressable;
	public bool cucumberButtonPressable;
	public bool lotionButtonPressable;
	public bool steamButtonPressable;

	public GameObject completeSound;
    public GameObject ouchSound;

	// Use this for initialization
	void Start ()
    {
		// Asks Chartboost to cache an interstitial for the default location ahead of the ad shown
		// when the level ends.
		Chartboost.cacheInterstitial (CBLocation.Default);

		// Hides every in-game tool and stops the animators of locked stages; the soap and pulker
		// button animators keep running, matching the two buttons made pressable below.
		soapUseInGame.SetActive (false);
		showerUseInGame.SetActive (false);
		towelUseInGame.SetActive (false);
		showerAnimator.enabled = false;
		towelAnimator.enabled = false;
		pimpleRemoverAnimation.enabled = false;
		pimpleRemoverUseInGame.SetActive (false);
		scrubAnimator.enabled = false;
		scrubUseInGame.SetActive (false);
		pulkerUseInGame.SetActive (false);
		eyeRollerUseInGame.SetActive (false);
		eyeRollerAnimator.enabled = false;
		cucumberAnimator.enabled = false;
		lotionAnimator.enabled = false;
		lotionInGame.GetComponent<Animator> ().enabled = false;
		for (int i = 0; i < eyeBrowHair.Length; i++) {
			eyeBrowHair [i].GetComponent<BoxCollider2D>().enabled = false;
		}

		for (int i=0;i<cucumber.Length;i++) {
			cucumber [i].SetActive (false);
			cucumber [i].GetComponent<Animator> ().enabled = false;
		}
		lotionInGame.SetActive (false);
		lotionInGameAnimator.enabled = false;
		lotionMaskAnimator.enabled = false;
		steamAnimator.enabled = false;
		steamUseInGame.SetActive (false);

		soapButtonPressable = true;
		pulkerButtonPressable = true;
		UniversalAnalytics.LogScreenView (SceneManager.GetActiveScene ().name);
	}
	
	// Update is called once per frame
	void Update ()
    {


		// While the primary button is held, the first in-use tool in this else-if order is moved
		// to the pointer: the screen point becomes a canvas-local point and then world space, so
		// the tool sits under the finger. useSoap is tested first and is not cleared in this file,
		// so while it is set it takes priority.
		if (Input.GetMouseButton (0)) {
			if (useSoap) {
				RectTransformUtility.ScreenPointToLocalPointInRectangle (myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pos);
				soapUseInGame.transform.position = myCanvas.transform.TransformPoint (pos);
					
			} else if (useShower) {
				RectTransformUtility.ScreenPointToLocalPointInRectangle (myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pos);
				showerUseInGame.transform.position = myCanvas.transform.TransformPoint (pos);
			} else if (useTowel) {
				RectTransformUtility.ScreenPointToLocalPointInRectangle (myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pos);
				towelUseInGame.transform.position = myCanvas.transform.TransformPoint (pos);
				obj.waterDrops.GetComponent<Animator> ().enabled = true;
			} else if (usePimpleRemover) {
				RectTransformUtility.ScreenPointToLocalPointInRectangle (myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pos);
				pimpleRemoverUseInGame.transform.position = myCanvas.transform.TransformPoint (pos);
			} else if (useScrub) {
				RectTransformUtility.ScreenPointToLocalPointInRectangle (myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pos);
				scrubUseInGame.transform.position = myCanvas.transform.TransformPoint (pos);
			} else if (usePulker) {
				RectTransformUtility.ScreenPointToLocalPointInRectangle (myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pos);
				pulkerUseInGame.transform.position = myCanvas.transform.TransformPoint (pos);
			} else if (useEyeRoller) {
				RectTransformUtility.ScreenPointToLocalPointInRectangle (myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pos);
				eyeRollerUseInGame.transform.position = myCanvas.transform.TransformPoint (pos);
			}

		}


			// The test is exact equality with 6; the pimpleComplete latch stops the particle, the
			// sound and the scrub unlock from repeating on later frames.
			if (pimpleCounter == 6 && pimpleComplete == false) {
				pimpleComplete = true;
				pimpleRemoverUseInGame.SetActive (false);
				GameObject.Instantiate (obj.completeParticle);
				scrubAnimator.enabled = true;
				usePimpleRemover = false;
				scrubButtonPressable = true;
				GameObject.Instantiate (completeSound);
			}

			// Ten plucked hairs end the pulker stage and hand straight over to the eye roller by
			// setting useEyeRoller as well as its button flag.
			if (hairCounter == 10 && hairComplte == false) {
				hairComplte = true;
			pulkerUseInGame.SetActive(false);
				GameObject.Instantiate (obj.completeParticle);
				eyeRollerAnimator.enabled = true;
				eyeRollerButtonPressable = true;
				usePulker = false;
				useEyeRoller = true;
				GameObject.Instantiate (completeSound);
			}

			// When the water-drop animator reaches dustFinishAnimation, the towel stage ends and
			// the pimple remover unlocks.
			if (waterDropAnimation.GetCurrentAnimatorStateInfo (0).IsName ("dustFinishAnimation") && isParticle == false) {
				GameObject.Instantiate (obj.completeParticle);
				isParticle = true;
			towelUseInGame.SetActive(false);
				pimpleRemoverAnimation.enabled = true;
				useTowel = false;
				pimplePickerButtonPressable = true;
				GameObject.Instantiate (completeSound);
			}

			// The dark-circle animator reaching the same state name ends the eye-roller stage and
			// unlocks the cucumbers.
			if (darkCircleAniamtor.GetCurrentAnimatorStateInfo (0).IsName ("dustFinishAnimation") && darkCircleComplete == false) {
				darkCircleComplete = true;
				GameObject.Instantiate (obj.completeParticle);
				eyeRollerUseInGame.SetActive (false);
				cucumberAnimator.enabled = true;
				useEyeRoller = false;
				cucumberButtonPressable = true;
				GameObject.Instantiate (completeSound);
			}

			// Both cucumber animators must be in their finish states in the same frame; cucumber
			// needs at least two entries because it is indexed here every frame.
			if (cucumber [0].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Cumber!animationFisinh")) {
				if (cucumber [1].GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Cumber2AnimationFinish") && cucmberComplete == false) {
					cucmberComplete = true;
					GameObject.Instantiate (obj.completeParticle);
					lotionAnimator.enabled = true;
					lotionButtonPressable = true;
					GameObject.Instantiate (completeSound);
				}
			}

			// When the in-game lotion animator reaches LotionAnimationFinish, the mask animation
			// starts and steam unlocks.
			if (lotionInGameAnimator.GetCurrentAnimatorStateInfo (0).IsName ("LotionAnimationFinish") && lotionComplete == false) {
				lotionComplete = true;
				GameObject.Instantiate (obj.completeParticle);
				lotionMaskAnimator.enabled = true;
				steamAnimator.enabled = true;
				steamButtonPressable = true;
				GameObject.Instantiate (completeSound);
			}

			if (isFinish) {
				finishTime -= Time.deltaTime;
			}

			// Clamping finishTime to 0 and clearing isFinish stops the countdown before the ad,
			// sound and particle fire; SpaScene1 leads to MakeUpScene1 and SpaScene2 to
			// MakeUpScene2.
			if (finishTime <= 0) {
				AdsManager.ShowGameStateAd (eGameStates.GAMEPLAY);
				GameObject.Instantiate (completeSound);
				finishTime = 0;
				isFinish = false;
				GameObject.Instantiate (obj.completeParticle);
				steamUseInGame.SetActive (false);
				if (SceneManager.GetActiveScene ().name == "SpaScene1") {
					SceneManager.LoadScene ("MakeUpScene1");
				} else if (SceneManager.GetActiveScene ().name == "SpaScene2") {
					SceneManager.LoadScene ("MakeUpScene2");
				}
			}
	}

	//Button Functions
	public void SoapButton()
	{
		// Every tool button follows this pattern: it stops the button's idle animator and resets
		// the scale to 1, undoing whatever size the animation left. It then shows the dragged
		// tool, sets its use flag and clears the gate.
		if (soapButtonPressable == true) {
			soapAnimator.enabled = false;
			soapAnimator.gameObject.transform.localScale = new Vector2 (1, 1);
			soapUseInGame.SetActive (true);
			useSoap = true;
			soapButtonPressable = false;
		}
    }

	public void ShowerButton()
	{
		if (showerButtonPressable == true) {
			showerAnimator.enabled = false;
			showerAnimator.gameObject.transform.localScale = new Vector2 (1, 1);
			showerUseInGame.SetActive (true);
			useShower = true;
			// Turning on the water particle colliders lets shower hits reach them.
			for (int i = 0; i < waterParticles.Length; i++) {
				waterParticles [i].GetComponent <BoxCollider2D>().enabled = true;
			}
			showerButtonPressable = false;
		}
    }

	public void TowelButton()
	{
		if (towelButtonPressable == true) {
			towelAnimator.enabled = false;
			towelAnimator.gameObject.transform.localScale = new Vector2 (1, 1);
			towelUseInGame.SetActive (true);
			useTowel = true;
			towelButtonPressable = false;
		}
    }

	public void PimpleRemoverButton()
	{
		if (pimplePickerButtonPressable == true) {
			pimpleRemoverAnimation.enabled = false;
			pimpleRemoverAnimation.gameObject.transform.localScale = new Vector2 (1, 1);
			pimpleRemoverUseInGame.SetActive (true);
			usePimpleRemover = true;
			pimplePickerButtonPressable = false;
		}
    }

	public void ScrubButton()
	{
		if (scrubButtonPressable == true) {
			scrubAnimator.enabled = false;
			scrubAnimator.gameObject.transform.localScale = new Vector2 (1, 1);
			scrubUseInGame.SetActive (true);
			useScrub = true;
			scrubButtonPressable = false;
		}
    }

	public void PulkerButton()
	{
		if (pulkerButtonPressable == true) {
			pulkerButtonPressable = false;
			pulkerAnimator.enabled = false;
			pulkerAnimator.gameObject.transform.localScale = new Vector2 (1, 1);
			pulkerUseInGame.SetActive (true);
			usePulker = true;
			 
				// The eyebrow hair colliders switch on only here, so the hairs cannot be hit
				// before the pulker is taken.
				for (int i = 0; i < eyeBrowHair.Length; i++) {
					eyeBrowHair [i].GetComponent <BoxCollider2D>().enabled = true;
				}
			}
        }

	public void EyeRollerButton()
	{
		if (eyeRollerButtonPressable == true) {
			eyeRollerAnimator.enabled = false;
			eyeRollerAnimator.gameObject.transform.localScale = new Vector2 (1, 1);
			eyeRollerUseInGame.SetActive (true);
			useEyeRoller = true;
			eyeRollerButtonPressable = false;
		}
    }

	public void CucmberButton()
	{
		if(cucumberButtonPressable==true)
		{
			cucumberButtonPressable = false;
			cucumberAnimator.enabled = false;
			cucumberAnimator.gameObject.transform.localScale = new Vector2 (1, 1);
			// Shows both cucumbers; each one animates only when CucmberOne or CucmberTwo enables
			// its animator.
			for (int i = 0; i < cucumber.Length; i++) {
				cucumber [i].SetActive (true);
			}
		}
    }

	public void CucmberOne()
	{
		cucumber [0].GetComponent<Animator> ().enabled = true;
    }

	public void CucmberTwo()
	{
		cucumber [1].GetComponent<Animator> ().enabled = true;
    }

	public void LotionButton()
	{
		if(lotionButtonPressable==true)
		{
			lotionButtonPressable = false;
			// Playing the cucumbers' removal states moves them out of the finish states;
			// cucmberComplete is already latched, so this does not retrigger.
			cucumber[0].GetComponent<Animator>().Play("Cucmber1Fisnish");
			cucumber[1].GetComponent<Animator>().Play("Cucumber2Finish");
			lotionInGame.SetActive (true);
			lotionAnimator.enabled = false;
			lotionAnimator.gameObject.transform.localScale = new Vector2 (1, 1);
		}
    }

	public void UseLotion()
	{
		// This has no pressable gate, so repeated calls just re-enable the animator.
		lotionInGame.GetComponent<Animator> ().enabled = true;
    }

	public void SteamButton()
	{
		if(steamButtonPressable==true)
		{
			// steamButtonPressable is not cleared here, so a later press only sets isFinish again
			// and does not restart finishTime.
			steamAnimator.enabled = false;
			steamAnimator.gameObject.transform.localScale = new Vector2 (1, 1);
			steamUseInGame.SetActive (true);
			isFinish = true;
		}
    }

}
