/*
 * Respawns the player at a checkpoint after death. CheckValidation hides the pause button and
 * requests a rewarded ad, and AdManager calls Respawn_ once the ad is watched to the end. Respawn_
 * moves the player's isometric position to checkpoint Check, resumes time, hides the death panel
 * and restores the animator flags from the saved shield and sword durability. All references are
 * found in Start, so "PanelDead" and "Button_Pause" must be active then for GameObject.Find to
 * return them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckPointSystem : MonoBehaviour
{

    public GameObject[] Checkpoints;
    private GameObject Santa;
    private GameObject YouWon;
    private PlayerView playerView;
    private IsoTransform isotransform;
    private GameObject PanelDead;
    private Animator anim;
    private SaveData saveData;
    private GameObject saveDataObj;
    private GameObject PauseButton;

    private int Check;

    private bool Respawn;


    void Start()
    {

        Checkpoints = GameObject.FindGameObjectsWithTag("Checkpoint");
        Santa = GameObject.FindGameObjectWithTag("Player");
        playerView = Santa.GetComponent<PlayerView>();

        PanelDead = GameObject.Find("PanelDead");
        anim = Santa.GetComponent<Animator>();

        saveDataObj = GameObject.FindGameObjectWithTag("Save");
        saveData = saveDataObj.GetComponent<SaveData>();

        PauseButton = GameObject.Find("Button_Pause");

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void CheckValidation()
    {
        PauseButton.SetActive(false);
        AdManager.Instance.ShowRewardedAd();
    }

    public void Respawn_()
    {

        // The coroutine steps Check past destroyed checkpoints before its short wait, so the
        // lookup just below uses the first checkpoint still standing.
        StartCoroutine(Checkrutina());

        isotransform = Checkpoints[Check].GetComponent<IsoTransform>();

        Santa.GetComponent<IsoTransform>().Position = isotransform.Position;

        Time.timeScale = 1;

        PanelDead.SetActive(false);

        anim.SetBool("isDead", false);


       if(saveData.DurabilityShieldINT > 0){
            anim.SetBool("gotShield", true);
        }

        if(saveData.DurabilitySwordINT > 0){
            anim.SetBool("isArmed", true);
        }

        StartCoroutine(speedanim());

        PauseButton.SetActive(true);

    }

    IEnumerator Checkrutina()
    {

        // A slot counts as empty when Unity treats its object as null, as it does for a destroyed
        // object, and the loop steps Check past such slots.
        while (!Checkpoints[Check])
        {

            Check++;
            print(Check);

        }

        yield return new WaitForSeconds(0.01f);

    }

    IEnumerator speedanim()
    {
        yield return new WaitForSeconds(5);

        anim.SetFloat("speed", 1);
    
    }


}
