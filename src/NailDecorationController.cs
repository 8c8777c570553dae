/*
 * Runs a four-step nail decoration screen with polish, texture, ring and tattoo panels, one shown
 * at a time. NextButton and BackButton move a shared step counter that chooses the panel, and the
 * fourth Next loads the dress-up scene. Inside each panel, one method per option records its
 * index, activates that option's object, deactivates its siblings by fixed index, and spawns a
 * particle effect. Because of the fixed indices, textureForNails needs at least fourteen entries
 * and the other option arrays at least eight.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class NailDecorationController : MonoBehaviour
{
    /// <summary>
    /// Panel roots, switched together as a set by Start, NextButton and BackButton.
    /// </summary>
    public GameObject nailPolisGroup;
    public GameObject textureGroup;
    public GameObject ringGroup;
    public GameObject tatooGroup;
    public GameObject[] nailPolis;
    public GameObject[] textureForNails;
    public GameObject[] rings;
    public GameObject[] tatoo;

    private int nailPolisActiveNumber;
    private int nailTextureActiveNumber;
    private int fingerRing;
    private int tatooNumber;
    private int nailPolishNumber;
    private bool polishSelected;
    /// <summary>
    /// Step counter: 0 is polish, 1 texture, 2 ring, 3 tattoo and 4 the scene change. Clamping
    /// after each move keeps it between 0 and 4.
    /// </summary>
    private int clicksCounter;
    /// <summary>
    /// BackButton reactivates this when returning to the ring step.
    /// </summary>
    public GameObject nextButton;
    private bool isBrushActive;
    private bool isExit;
    private bool exitActive;
    /// <summary>
    /// Particle prefab spawned by every option method in this class.
    /// </summary>
    public GameObject particles;


    // Use this for initialization
    void Start()
    {

        // Only the polish options are hidden at start. Textures, rings and tattoos keep whatever
        // active state the scene gives them.
        for (int i = 0; i < nailPolis.Length; i++)
        {
            nailPolis[i].SetActive(false);

            
        }

        // Step 0 shows the polish panel, matching clicksCounter's initial value of 0.
        nailPolisGroup.SetActive(true);
        textureGroup.SetActive(false);
        ringGroup.SetActive(false);
        tatooGroup.SetActive(false);

        UniversalAnalytics.LogScreenView(SceneManager.GetActiveScene().name);

    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void NextButton()
    {
            // The counter is incremented first, and then the panel for the new step is chosen.
            clicksCounter++;
            if (clicksCounter == 1)
            {
                nailPolisGroup.SetActive(false);
                textureGroup.SetActive(true);
                ringGroup.SetActive(false);
                tatooGroup.SetActive(false);
            }
            else if (clicksCounter == 2)
            {
                nailPolisGroup.SetActive(false);
                textureGroup.SetActive(false);
                ringGroup.SetActive(true);
                tatooGroup.SetActive(false);
            }
            else if (clicksCounter == 3)
            {
                nailPolisGroup.SetActive(false);
                textureGroup.SetActive(false);
                ringGroup.SetActive(false);
                tatooGroup.SetActive(true);

            }
            else if (clicksCounter == 4)
            {
                // The scene load is requested before the ad call, and both run within this same
                // call.
                SceneManager.LoadScene("DressUpScene");
                AdsManager.ShowGameStateAd(eGameStates.MAINMENU);

            }

            // Trace at the last step: another press makes 5, no branch matches, and the clamp
            // returns it to 4, so this counter never passes 4.
            if (clicksCounter > 4)
            {
                clicksCounter = 4;
            }
        
        
        
    }
   public void BackButton()
    { 
            // The counter is decremented first. From step 4 it becomes 3, which has no branch, so
            // the tattoo panel stays shown.
            clicksCounter--;
            if (clicksCounter == 0)
            { 
                nailPolisGroup.SetActive(true);
                textureGroup.SetActive(false);
                ringGroup.SetActive(false);
                tatooGroup.SetActive(false);

            }
            else if (clicksCounter == 1)
            {
                nailPolisGroup.SetActive(false);
                textureGroup.SetActive(true);
                ringGroup.SetActive(false);
                tatooGroup.SetActive(false);
            }
            else if (clicksCounter == 2)
            {
                nailPolisGroup.SetActive(false);
                textureGroup.SetActive(false);
                ringGroup.SetActive(true);
                tatooGroup.SetActive(false);
                // Going back to the ring step also shows nextButton.
                nextButton.SetActive(true);
            }



            // From step 0 the counter drops to -1, no panel changes, and the clamp restores 0.
            if (clicksCounter < 0)
            {
                clicksCounter = 0;
            }
        
        
    }
    /// <summary>
    /// The button number runs one ahead of the array index: Texture1 writes 0, shows
    /// textureForNails[0] and hides entries 1 through 13.
    /// </summary>
    public void Texture1()
    {
        nailTextureActiveNumber = 0;
        // This test always passes because the value was assigned just above. Every texture method
        // repeats the same assign-then-test form.
        if (nailTextureActiveNumber == 0)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            // Spawns one particle copy per click, including repeated clicks on a texture that is
            // already chosen.
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture2 writes 1. Its hidden indices are 0 and 2 to 13, skipping only the chosen one.
    /// </summary>
    public void Texture2()
    {
        nailTextureActiveNumber = 1;
        if (nailTextureActiveNumber == 1)
        {
            // Activating before hiding the rest works because the chosen index never appears in
            // the hidden list, so exactly one of entries 0 to 13 ends active.
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);


        }

    }
    /// <summary>
    /// Texture3 writes 2. If textureForNails held fewer than fourteen entries, the hide calls
    /// reaching index 13 would throw before the particles spawn.
    /// </summary>
    public void Texture3()
    {
        nailTextureActiveNumber = 2;
        if (nailTextureActiveNumber == 2)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture4 writes 3 and leaves textureForNails[3] as the only one of the fourteen shown.
    /// </summary>
    public void Texture4()
    {
        nailTextureActiveNumber = 3;
        if (nailTextureActiveNumber == 3)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture5 writes 4. Entries past index 13, if any, are never touched by these methods.
    /// </summary>
    public void Texture5()
    {
        nailTextureActiveNumber = 4;
        if (nailTextureActiveNumber == 4)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture6 writes 5. The previous choice needs no tracking, because all thirteen other entries
    /// are hidden regardless.
    /// </summary>
    public void Texture6()
    {
        nailTextureActiveNumber = 5;
        if (nailTextureActiveNumber == 5)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture7 writes 6 into nailTextureActiveNumber, overwriting whatever the last texture button
    /// stored.
    /// </summary>
    public void Texture7()
    {
        nailTextureActiveNumber = 6;
        if (nailTextureActiveNumber == 6)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture8 writes 7. Like the others, it runs the same way whichever panel the step counter
    /// has shown.
    /// </summary>
    public void Texture8()
    {
        nailTextureActiveNumber = 7;
        if (nailTextureActiveNumber == 7)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture9 writes 8 and hides entries 0 to 7 and 9 to 13.
    /// </summary>
    public void Texture9()
    {
        nailTextureActiveNumber = 8;
        if (nailTextureActiveNumber == 8)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture10 writes 9, and its hidden list ends with entries 10 to 13.
    /// </summary>
    public void Texture10()
    {
        nailTextureActiveNumber = 9;
        if (nailTextureActiveNumber == 9)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture11 writes 10, leaving textureForNails[10] active.
    /// </summary>
    public void Texture11()
    {
        nailTextureActiveNumber = 10;
        if (nailTextureActiveNumber == 10)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture12 writes 11. The order of the hide calls does not change the result, since each call
    /// clears only one entry.
    /// </summary>
    public void Texture12()
    {
        nailTextureActiveNumber = 11;
        if (nailTextureActiveNumber == 11)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[12].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture13 writes 12 and hides every other entry up to 13.
    /// </summary>
    public void Texture13()
    {
        nailTextureActiveNumber = 12;
        if (nailTextureActiveNumber == 12)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[13].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Texture14 writes 13, the highest index these methods use, so its hide list stops at 12.
    /// </summary>
    public void Texture14()
    {
        nailTextureActiveNumber = 13;
        if (nailTextureActiveNumber == 13)
        {
            textureForNails[nailTextureActiveNumber].SetActive(true);
            textureForNails[0].SetActive(false);
            textureForNails[1].SetActive(false);
            textureForNails[2].SetActive(false);
            textureForNails[3].SetActive(false);
            textureForNails[4].SetActive(false);
            textureForNails[5].SetActive(false);
            textureForNails[6].SetActive(false);
            textureForNails[7].SetActive(false);
            textureForNails[8].SetActive(false);
            textureForNails[9].SetActive(false);
            textureForNails[10].SetActive(false);
            textureForNails[11].SetActive(false);
            textureForNails[12].SetActive(false);
            Instantiate(particles);
        }

    }
    /// <summary>
    /// Rings follow the same pattern over eight entries. Ring1 writes 0 to fingerRing, shows
    /// rings[0] and hides 1 to 7, so rings needs at least eight entries.
    /// </summary>
    public void Ring1()
    {
        fingerRing = 0;
        rings[fingerRing].SetActive(true);
        rings[1].SetActive(false);
        rings[2].SetActive(false);
        rings[3].SetActive(false);
        rings[4].SetActive(false);
        rings[5].SetActive(false);
        rings[6].SetActive(false);
        rings[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Ring2 writes 1 and hides entries 0 and 2 to 7.
    /// </summary>
    public void Ring2()
    {
        fingerRing = 1;
        rings[fingerRing].SetActive(true);
        rings[0].SetActive(false);
        rings[2].SetActive(false);
        rings[3].SetActive(false);
        rings[4].SetActive(false);
        rings[5].SetActive(false);
        rings[6].SetActive(false);
        rings[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Ring3 writes 2. Unlike the texture methods, there is no check before the swap.
    /// </summary>
    public void Ring3()
    {
        fingerRing = 2;
        rings[fingerRing].SetActive(true);
        rings[0].SetActive(false);
        rings[1].SetActive(false);
        rings[3].SetActive(false);
        rings[4].SetActive(false);
        rings[5].SetActive(false);
        rings[6].SetActive(false);
        rings[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Ring4 writes 3, leaving exactly one of rings 0 to 7 active.
    /// </summary>
    public void Ring4()
    {
        fingerRing = 3;
        rings[fingerRing].SetActive(true);
        rings[0].SetActive(false);
        rings[1].SetActive(false);
        rings[2].SetActive(false);
        rings[4].SetActive(false);
        rings[5].SetActive(false);
        rings[6].SetActive(false);
        rings[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Ring5 writes 4. Start does not hide rings, so until the first ring press the scene's own
    /// states apply.
    /// </summary>
    public void Ring5()
    {
        fingerRing = 4;
        rings[fingerRing].SetActive(true);
        rings[0].SetActive(false);
        rings[1].SetActive(false);
        rings[2].SetActive(false);
        rings[3].SetActive(false);
        rings[5].SetActive(false);
        rings[6].SetActive(false);
        rings[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Ring6 writes 5 and spawns the shared particle prefab like every other option.
    /// </summary>
    public void Ring6()
    {
        fingerRing = 5;
        rings[fingerRing].SetActive(true);
        rings[0].SetActive(false);
        rings[1].SetActive(false);
        rings[2].SetActive(false);
        rings[3].SetActive(false);
        rings[4].SetActive(false);
        rings[6].SetActive(false);
        rings[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Ring7 writes 6; fingerRing keeps only the latest choice.
    /// </summary>
    public void Ring7()
    {
        fingerRing = 6;
        rings[fingerRing].SetActive(true);
        rings[0].SetActive(false);
        rings[1].SetActive(false);
        rings[2].SetActive(false);
        rings[3].SetActive(false);
        rings[4].SetActive(false);
        rings[5].SetActive(false);
        rings[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Ring8 writes 7, the last index, so its hide list is 0 to 6.
    /// </summary>
    public void Ring8()
    {
        fingerRing = 7;
        rings[fingerRing].SetActive(true);
        rings[0].SetActive(false);
        rings[1].SetActive(false);
        rings[2].SetActive(false);
        rings[3].SetActive(false);
        rings[4].SetActive(false);
        rings[5].SetActive(false);
        rings[6].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Tattoo buttons repeat the ring pattern on the tatoo array. Tatoo1 writes 0, shows tatoo[0]
    /// and hides 1 to 7.
    /// </summary>
    public void Tatoo1()
    {
        tatooNumber = 0;
        tatoo[tatooNumber].SetActive(true);
        tatoo[1].SetActive(false);
        tatoo[2].SetActive(false);
        tatoo[3].SetActive(false);
        tatoo[4].SetActive(false);
        tatoo[5].SetActive(false);
        tatoo[6].SetActive(false);
        tatoo[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Tatoo2 writes 1 to tatooNumber and hides the seven other entries.
    /// </summary>
    public void Tatoo2()
    {
        tatooNumber = 1;
        tatoo[tatooNumber].SetActive(true);
        tatoo[0].SetActive(false);
        tatoo[2].SetActive(false);
        tatoo[3].SetActive(false);
        tatoo[4].SetActive(false);
        tatoo[5].SetActive(false);
        tatoo[6].SetActive(false);
        tatoo[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Tatoo3 writes 2. Nothing here checks clicksCounter, so it runs the same swap at any step.
    /// </summary>
    public void Tatoo3()
    {
        tatooNumber = 2;
        tatoo[tatooNumber].SetActive(true);
        tatoo[0].SetActive(false);
        tatoo[1].SetActive(false);
        tatoo[3].SetActive(false);
        tatoo[4].SetActive(false);
        tatoo[5].SetActive(false);
        tatoo[6].SetActive(false);
        tatoo[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Tatoo4 writes 3 and leaves tatoo[3] as the single active entry of 0 to 7.
    /// </summary>
    public void Tatoo4()
    {
        tatooNumber = 3;
        tatoo[tatooNumber].SetActive(true);
        tatoo[0].SetActive(false);
        tatoo[1].SetActive(false);
        tatoo[2].SetActive(false);
        tatoo[4].SetActive(false);
        tatoo[5].SetActive(false);
        tatoo[6].SetActive(false);
        tatoo[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Tatoo5 writes 4. Clicking it twice re-runs the same swap and spawns a second particle
    /// object.
    /// </summary>
    public void Tatoo5()
    {
        tatooNumber = 4;
        tatoo[tatooNumber].SetActive(true);
        tatoo[0].SetActive(false);
        tatoo[1].SetActive(false);
        tatoo[2].SetActive(false);
        tatoo[3].SetActive(false);
        tatoo[5].SetActive(false);
        tatoo[6].SetActive(false);
        tatoo[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Tatoo6 writes 5 and hides entries 0 to 4, 6 and 7.
    /// </summary>
    public void Tatoo6()
    {
        tatooNumber = 5;
        tatoo[tatooNumber].SetActive(true);
        tatoo[0].SetActive(false);
        tatoo[1].SetActive(false);
        tatoo[2].SetActive(false);
        tatoo[3].SetActive(false);
        tatoo[4].SetActive(false);
        tatoo[6].SetActive(false);
        tatoo[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Tatoo7 writes 6 before using it as the index to activate.
    /// </summary>
    public void Tatoo7()
    {
        tatooNumber = 6;
        tatoo[tatooNumber].SetActive(true);
        tatoo[0].SetActive(false);
        tatoo[1].SetActive(false);
        tatoo[2].SetActive(false);
        tatoo[3].SetActive(false);
        tatoo[4].SetActive(false);
        tatoo[5].SetActive(false);
        tatoo[7].SetActive(false);
        Instantiate(particles);

    }
    /// <summary>
    /// Tatoo8 writes 7, the top index, so its hide list is 0 to 6.
    /// </summary>
    public void Tatoo8()
    {
        tatooNumber = 7;
        tatoo[tatooNumber].SetActive(true);
        tatoo[0].SetActive(false);
        tatoo[1].SetActive(false);
        tatoo[2].SetActive(false);
        tatoo[3].SetActive(false);
        tatoo[4].SetActive(false);
        tatoo[5].SetActive(false);
        tatoo[6].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// Polish buttons apply the same pattern to nailPolis. Start hid every polish entry, and only
    /// these methods activate one, so the first polish press of the scene is what makes any polish
    /// visible, here index 0.
    /// </summary>
    public void NailPolish1()
    {
        nailPolishNumber = 0;
        nailPolis[nailPolishNumber].SetActive(true);
        nailPolis[1].SetActive(false);
        nailPolis[2].SetActive(false);
        nailPolis[3].SetActive(false);
        nailPolis[4].SetActive(false);
        nailPolis[5].SetActive(false);
        nailPolis[6].SetActive(false);
        nailPolis[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// NailPolish2 writes 1 to nailPolishNumber and hides entries 0 and 2 to 7.
    /// </summary>
    public void NailPolish2()
    {
        nailPolishNumber = 1;
        nailPolis[nailPolishNumber].SetActive(true);
        nailPolis[0].SetActive(false);
        nailPolis[2].SetActive(false);
        nailPolis[3].SetActive(false);
        nailPolis[4].SetActive(false);
        nailPolis[5].SetActive(false);
        nailPolis[6].SetActive(false);
        nailPolis[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// NailPolish3 writes 2. These methods write nailPolishNumber and leave nailPolisActiveNumber
    /// alone.
    /// </summary>
    public void NailPolish3()
    {
        nailPolishNumber = 2;
        nailPolis[nailPolishNumber].SetActive(true);
        nailPolis[0].SetActive(false);
        nailPolis[1].SetActive(false);
        nailPolis[3].SetActive(false);
        nailPolis[4].SetActive(false);
        nailPolis[5].SetActive(false);
        nailPolis[6].SetActive(false);
        nailPolis[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// NailPolish4 writes 3, leaving one of polish entries 0 to 7 active.
    /// </summary>
    public void NailPolish4()
    {
        nailPolishNumber = 3;
        nailPolis[nailPolishNumber].SetActive(true);
        nailPolis[0].SetActive(false);
        nailPolis[1].SetActive(false);
        nailPolis[2].SetActive(false);
        nailPolis[4].SetActive(false);
        nailPolis[5].SetActive(false);
        nailPolis[6].SetActive(false);
        nailPolis[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// NailPolish5 writes 4. Nothing here changes the panel or the step counter.
    /// </summary>
    public void NailPolish5()
    {
        nailPolishNumber = 4;
        nailPolis[nailPolishNumber].SetActive(true);
        nailPolis[0].SetActive(false);
        nailPolis[1].SetActive(false);
        nailPolis[2].SetActive(false);
        nailPolis[3].SetActive(false);
        nailPolis[5].SetActive(false);
        nailPolis[6].SetActive(false);
        nailPolis[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// NailPolish6 writes 5 and spawns particles after the swap.
    /// </summary>
    public void NailPolish6()
    {
        nailPolishNumber = 5;
        nailPolis[nailPolishNumber].SetActive(true);
        nailPolis[0].SetActive(false);
        nailPolis[1].SetActive(false);
        nailPolis[2].SetActive(false);
        nailPolis[3].SetActive(false);
        nailPolis[4].SetActive(false);
        nailPolis[6].SetActive(false);
        nailPolis[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// NailPolish7 writes 6 and hides entries 0 to 5 and 7.
    /// </summary>
    public void NailPolish7()
    {
        nailPolishNumber = 6;
        nailPolis[nailPolishNumber].SetActive(true);
        nailPolis[0].SetActive(false);
        nailPolis[1].SetActive(false);
        nailPolis[2].SetActive(false);
        nailPolis[3].SetActive(false);
        nailPolis[4].SetActive(false);
        nailPolis[5].SetActive(false);
        nailPolis[7].SetActive(false);
        Instantiate(particles);
    }
    /// <summary>
    /// NailPolish8 writes 7, the last index, so it hides 0 to 6.
    /// </summary>
    public void NailPolish8()
    {
        nailPolishNumber = 7;
        nailPolis[nailPolishNumber].SetActive(true);
        nailPolis[0].SetActive(false);
        nailPolis[1].SetActive(false);
        nailPolis[2].SetActive(false);
        nailPolis[3].SetActive(false);
        nailPolis[4].SetActive(false);
        nailPolis[5].SetActive(false);
        nailPolis[6].SetActive(false);
        Instantiate(particles);
    }
}
