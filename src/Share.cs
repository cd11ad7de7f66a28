/*
 * Offer that is always available. Its click logs a warning and calls the callback given to Init,
 * so the main scene can always fall back on it.
 */
using System;
using UnityEngine;

public class Share : SimpleOffer
{
    private Action onOfferClick;

    #region public properties

    public override bool IsAvailable
    {
        get
        {
            return true;
        }
    }

    #endregion

    #region public methods

    public override void Init(Action onOfferClick)
    {
        this.onOfferClick = onOfferClick;
    }

    public void OnButtonClick()
    {
        Debug.LogWarning("Share intent here ");
        onOfferClick();
    }

    #endregion
}
