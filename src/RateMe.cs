/*
 * Offer that stays available until its button is pressed once. The click logs a warning, saves
 * that flag in PlayerPrefsAdapter and calls the callback from Init, which must run first.
 */
using System;
using UnityEngine;

public class RateMe : SimpleOffer
{
    private Action onOfferClick;

    #region public properties

    public override bool IsAvailable
    {
        get
        {
            return !PlayerPrefsAdapter.WasRateMeClicked;
        }
    }

    #endregion

    #region public methods

    public override void Init(Action onOfferClick)
    {
        Debug.LogWarning("Rate me intent here");
        this.onOfferClick = onOfferClick;
    }

    public void OnButtonClick()
    {
        Debug.LogWarning("AppStore/GooglePlay open here !");
        PlayerPrefsAdapter.WasRateMeClicked = true;
        onOfferClick();
    }

    #endregion
}
