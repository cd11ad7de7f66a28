/*
 * Base for offers in the main scene slot. Each subclass reports its availability and keeps the
 * click callback from Init, while Show and Hide toggle the GameObject.
 */
using System;
using UnityEngine;

/// <summary>
/// Any offer.
/// </summary>
public abstract class SimpleOffer : MonoBehaviour
{
    #region public properties

    public abstract bool IsAvailable { get; }

    #endregion

    #region public methods

    public abstract void Init(Action onOfferClick);

    public virtual void Show()
    {
        gameObject.SetActive(true);
    }

    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }

    #endregion
}
