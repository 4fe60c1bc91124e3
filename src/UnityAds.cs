/*
 * Shows Unity ads and grants coins or keys when a rewarded ad is watched to the end. The two
 * rewarded entry points pass a result callback to Advertisement.Show. On Finished, the callback
 * hands the reward to managerdata.manager, shows a popup through the UImanager found at Start, and
 * raises a flag. Update reads those flags and rewrites the matching label from the manager. Start
 * must run before any callback, because every result branch uses uimanager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{
    public Text RewardsCoins;
    public Text RewardsKeys;
    private bool isRewardsCoins;
    private bool isRewardsKeys;
    private UImanager uimanager;
    public int coinReward=100;
    public int keyReward = 3;
    // Start is called before the first frame update
    void Start()
    {
        // Looks up the UImanager by the GameObject name Canvas, and every popup below depends on
        // this lookup having succeeded.
        uimanager = GameObject.Find("Canvas").GetComponent<UImanager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Neither flag is cleared in this class, so after the first reward the label is refreshed
        // on every frame.
        if (isRewardsCoins)
        {
            RewardsCoins.text = managerdata.manager.Getcoin().ToString();
            
        }
        if (isRewardsKeys)
        {
           RewardsKeys.text = managerdata.manager.getkey().ToString();
        }
        
    }
    public void ShowNormalAd()
    {

        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }

    }

    public void ShowRewardedAdSaveKey()
    {
        // Keys are capped by count: 99 keys still allows an ad, but 100 or more shows the popup
        // instead.
        if (managerdata.manager.getkey() < 100)
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                // The callback runs after the ad closes, so the reward is granted only then and
                // not when Show returns.
                var options = new ShowOptions { resultCallback = HandleKeyAdResult };
                Advertisement.Show("video", options);
            }
        }
        else
        {
            uimanager.ActivatePopup("if you key more than 100 you can't this fiture", false);
        }
    }
    public void ShowRewardedAdSaveCoins()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleCoinAdResult };
            Advertisement.Show("video", options);
        }
    }
    private void HandleKeyAdResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                uimanager.ActivatePopup("Coungrulation you get "+keyReward.ToString()+" keys",false);
                Debug.Log("The ad was successfully shown.");
                managerdata.manager.savekey(keyReward);
                isRewardsKeys = true;
                break;
            case ShowResult.Skipped:
                uimanager.ActivatePopup("Please dont skip ads to get keys",false);
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            // A failed show grants nothing and is logged as an error rather than a message.
            case ShowResult.Failed:
                uimanager.ActivatePopup("Please, chek your internet connections", false);
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
    /// <summary>
    /// Coin counterpart of HandleKeyAdResult, granting coinReward.
    /// </summary>
    private void HandleCoinAdResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                uimanager.ActivatePopup("Coungrulation you get " + coinReward.ToString() + " coins", false);
                Debug.Log("The ad was successfully shown.");
                managerdata.manager.savecoin(coinReward);
                isRewardsCoins = true;
                break;
            case ShowResult.Skipped:
                uimanager.ActivatePopup("Please dont skip ads to get coins", false);
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                uimanager.ActivatePopup("Please, chek your internet connections", false);
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

}
