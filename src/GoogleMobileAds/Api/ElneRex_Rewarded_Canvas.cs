/*
 * Locks a UI button behind a rewarded video. The button can be clicked only while a Unity Ads
 * placement or an AdMob rewarded video is ready, and the icon shows lockIcon at other times. A
 * click shows the AdMob video if it is loaded, and the Unity Ads one otherwise. A finished view on
 * either path stores 1 in PlayerPrefs under the GameObject's name, removes the click listener, and
 * destroys both this component and the icon, which leaves the button usable. On later runs Start
 * finds that key and unlocks the button at once. A failed AdMob load requests a new video straight
 * away.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    [RequireComponent(typeof(Button))]
    public class ElneRex_Rewarded_Canvas : MonoBehaviour
    {
        /// <summary>
        /// The shared RewardBasedVideoAd.Instance, whose events this component subscribes to in
        /// Start and leaves in OnDestroy.
        /// </summary>
        private RewardBasedVideoAd rewardBasedVideo;
        public static string rew_id = "YOUR_REWARDED_AD_UNIT_ID";
       
        Button myButton;
        public GameObject videoIcon;
        Sprite videoIconSprite;
        public Sprite lockIcon;
        bool has_requested = false;

        string appId = "YOUR_ADMOB_APP_ID";
        string placementId = "rewardedVideo";
        void Start()
        {
            rewardBasedVideo = RewardBasedVideoAd.Instance;
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            RequestRewardBasedVideo();
            myButton = GetComponent<Button>();
            videoIconSprite = videoIcon.GetComponent<Image>().sprite;

            // GetInt returns 0 for a missing key, so only a stored 1 counts as unlocked. Because
            // the key is the GameObject's name, buttons with the same name share one unlock.
            if (PlayerPrefs.GetInt(this.gameObject.name) == 1)
            {
                myButton.onClick.RemoveListener(ShowAd);
                // With this component destroyed, Update no longer relocks the button, so the
                // interactable value set just below stays true.
                Destroy(this);
                Destroy(videoIcon);
                myButton.interactable = true;
                return;
            }
            if (myButton)
            {
                myButton.onClick.AddListener(ShowAd);
            }
        }

        void Update()
        {
            if(myButton)
            { 
                // This is recomputed every frame, so the button locks again from the moment a
                // video is used until the next one is ready.
                myButton.interactable = (Advertisement.IsReady(placementId) || rewardBasedVideo.IsLoaded());
                if (myButton.interactable)
                {
                    videoIcon.GetComponent<Image>().sprite = videoIconSprite;
                }
                else
                {
                    videoIcon.GetComponent<Image>().sprite = lockIcon;
                }
            }
        }

        private void RequestRewardBasedVideo()
        {
            AdRequest request = new AdRequest.Builder().Build();
            this.rewardBasedVideo.LoadAd(request, rew_id);
            this.has_requested = true;
        }

        void ShowAd()
        {
            // On the AdMob path the unlock waits for the reward event, and on the Unity Ads path
            // for the show result.
            if (rewardBasedVideo.IsLoaded())
            {
                rewardBasedVideo.Show();
            }
            else
            {
                ShowOptions options = new ShowOptions();
                options.resultCallback = HandleShowResult;
                Advertisement.Show(placementId, options);
            }
            
        }

        void HandleShowResult(ShowResult result)
        {
            switch (result)
            {
                case ShowResult.Finished:
                    Debug.Log("-----------------------------Video completed - Offer a reward to the player-----------------------");
                    // The unlock is stored only here. The AdMob reward handler also routes to this
                    // case, so both ad paths share it.
                    PlayerPrefs.SetInt(this.gameObject.name, 1);
                    myButton.onClick.RemoveListener(ShowAd);
                    Destroy(this);
                    Destroy(videoIcon);
                    myButton.interactable = true;
                    break;
                case ShowResult.Skipped:
                    Debug.LogWarning("------------------------Video was skipped - Do NOT reward the player-------------------------------");

                    break;
                case ShowResult.Failed:
                    Debug.LogError("---------------------------------Video failed to show-------------------------------------");

                    break;
            }
        }

        private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
        {
            print(
                "HandleRewardBasedVideoFailedToLoad event received with message: "
                                 + args.Message);
            RequestRewardBasedVideo();
        }

        private void HandleRewardBasedVideoRewarded(object sender, Reward args)
        {
            HandleShowResult(ShowResult.Finished);
        }

        // The ad object outlives this component, so its handlers leave with it.
        void OnDestroy()
        {
            rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        }
    }

}
