using System;
using CrimsonAnalytics;
using UnityEngine;

/// <summary>
/// The rewarded video offer of the main menu.
/// </summary>
public class VideoGift : MonoBehaviour
{
    public bool IsReady
    {
        get
        {
            return AdNetwork.IsRewardedVideoReady;
        }
    }

    public void Init(ISessionInfo sessionInfo, bool isDoubleReward, Action onRewarded, Action onClosed)
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }
}
