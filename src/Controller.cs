/*
 * Drives the end of the soap and shower steps through fields on the shared SpaController.
 * SoapComplete ends the soap step, unlocks the shower and, on its first call, arms the counter
 * checks. Update then watches the public counter: it starts the dust animation at 25 or below and,
 * at exactly zero, ends the shower step and unlocks the towel.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Controller : MonoBehaviour
{
    public SpaController spaControllerObjects;
    public int counter;
    public GameObject completeParticle;
    /// <summary>
    /// showParticle limits the particle and arming in SoapComplete to the first call; removeCounter
    /// gates both checks in Update.
    /// </summary>
    private bool showParticle, removeCounter;
    public GameObject dust,waterDrops;
    // Start is called before the first frame update
    void Start()
    {
        waterDrops.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        if(counter<=25 && removeCounter)
        {
            dust.GetComponent<Animator>().enabled = true;
        }
        if (counter == 0 && removeCounter)
        {
            Instantiate(spaControllerObjects.completeSound);
            Instantiate(completeParticle);
            // Clearing the flag here means this completion block runs on a single frame, even if
            // counter stays at 0.
            removeCounter = false;
            spaControllerObjects.showerUseInGame.SetActive(false);
            spaControllerObjects.towelAnimator.enabled = true;
            spaControllerObjects.useShower = false;
            waterDrops.SetActive(true);
            dust.SetActive(false);
            spaControllerObjects.towelButtonPressable = true;
        }
    }
    public void SoapComplete()
    {
        spaControllerObjects.useSoap = false;
        spaControllerObjects.showerAnimator.enabled = true;
        spaControllerObjects.soapUseInGame.SetActive(false);
        spaControllerObjects.showerButtonPressable = true;
        Instantiate(spaControllerObjects.completeSound);
        if (showParticle == false)
        {
            showParticle = true;

            Instantiate(completeParticle);
            removeCounter = true;
        }
    }
}
