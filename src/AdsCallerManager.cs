using UnityEngine;

/// <summary>
/// Talks to the ad network for the managers. They leave requests in PlayerPrefs; each frame this
/// answers them and sets each request back to 0. Nothing but the rewarded video is shown once
/// NoAdsPurchase is 1.
/// </summary>
public class AdsCallerManager : MonoBehaviour
{
    public void RequestBanner()
    {
        if (PlayerPrefs.GetInt("NoAdsPurchase") != 1)
        {
            AdNetwork.ShowBanner();
        }
    }

    void Update()
    {
        AnswerInterstitial("LvlCompleteAdCallDB");
        AnswerInterstitial("LvlFailedAdCallDB");
        AnswerInterstitial("PauseAdCallDB");

        // RewardWacthed tells the managers the result: 1 when the video was watched, 2 when none
        // was available.
        if (PlayerPrefs.GetInt("RewardAdCallDB") == 1)
        {
            PlayerPrefs.SetInt("RewardAdCallDB", 0);
            if (AdNetwork.ShowRewardedVideo())
            {
                PlayerPrefs.SetInt("RewardWacthed", 1);
            }
            else
            {
                PlayerPrefs.SetInt("RewardWacthed", 2);
            }
        }
    }

    void AnswerInterstitial(string request)
    {
        if (PlayerPrefs.GetInt(request) == 1)
        {
            PlayerPrefs.SetInt(request, 0);
            if (PlayerPrefs.GetInt("NoAdsPurchase") != 1)
            {
                AdNetwork.ShowInterstitial();
            }
        }
    }
}
