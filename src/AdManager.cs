/*
 * Shows a rewarded video through Unity Ads and respawns the player through the CheckPointSystem on
 * the "VerVideo" object, but only when the ad is watched to the end. Instance is assigned in
 * Start, so other scripts can use AdManager.Instance only after that has run.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{
    public static AdManager Instance;
    private CheckPointSystem checkPointSystem;
    private GameObject CheckPointSystemOBJ;

    private void Start(){
        CheckPointSystemOBJ = GameObject.Find("VerVideo");

        checkPointSystem = CheckPointSystemOBJ.GetComponent<CheckPointSystem>();

        Instance = this;
    }

    public void ShowRewardedAd() {
        // If the placement is not ready, nothing is shown and HandleShowResult never runs, so no
        // respawn happens on that path.
        if(Advertisement.IsReady("rewardedVideo")){

            var options = new ShowOptions{
                resultCallback = HandleShowResult
            };

            Advertisement.Show("rewardedVideo", options);
        } else {
            Debug.Log(string.Format("Ads not ready for placement '{0}'", "rewardedVideo"));
        }
    }

    private void HandleShowResult(ShowResult result) {
        switch (result)
        {
        case ShowResult.Finished:
            Debug.Log("The ad was successfully shown.");
            checkPointSystem.Respawn_();
            break;
        case ShowResult.Skipped:
            Debug.Log("The ad was skipped before reaching the end.");
            break;
        case ShowResult.Failed:
            Debug.LogError("The ad failed to be shown.");
            break;
        }


    }
}
