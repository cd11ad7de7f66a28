/*
 * Fills the main scene's offer slot: the video gift when it is ready, otherwise one available
 * SimpleOffer. After an offer click the GUI refresh runs, the video gift is hidden and the choice
 * is made again. That choice can pick the same offer if it is still available.
 */
using CrimsonAnalytics;
using System;
using UnityEngine;

public class RightOfferInMainScene : MonoBehaviour
{
    #region private members

    [SerializeField]
    private VideoGift videoGift;

    [SerializeField]
    private SimpleOffer[] simpleOffers;

    private Action refreshScoreAndCoins;

    private SimpleOffer choosedOffer;

    #endregion

    #region public methods

    public void Init(Action refreshGUI, ISessionInfo sessionInfo)
    {
        refreshScoreAndCoins = refreshGUI;

        videoGift.Init(sessionInfo, false, refreshGUI, null);

        if (videoGift.IsReady)
        {
            videoGift.Show();
        }
        else
        {
            foreach (var offer in simpleOffers)
            {
                offer.Init(OnOfferClick);
            }

            ChooseAnySimpleOffer();
        }
    }

    private void ChooseAnySimpleOffer()
    {
        bool wasOfferFound = false;

        choosedOffer = null;

        // Up to ten RandomElement tries first, then a scan in array order, so an available offer
        // is found whenever one exists.
        for (int i = 0; i < 10; ++i)
        {
            choosedOffer = simpleOffers.RandomElement<SimpleOffer>();

            if (choosedOffer.IsAvailable)
            {
                wasOfferFound = true;
                break;
            }
        }

        if (!wasOfferFound)
        {
            for (int i = 0; i < simpleOffers.Length; ++i)
            {
                choosedOffer = simpleOffers[i];

                if (choosedOffer.IsAvailable)
                {
                    wasOfferFound = true;
                    break;
                }
            }
        }

        if (wasOfferFound)
        {
            choosedOffer.Show();
        }
        else
        {
            Debug.LogError("All offers are not available!");
        }
    }

    private void OnOfferClick()
    {
        refreshScoreAndCoins();
        videoGift.gameObject.SetActive(false);

        if (choosedOffer != null)
        {
            choosedOffer.Hide();
        }

        // The previous offer is hidden above; the newly chosen one is shown inside
        // ChooseAnySimpleOffer.
        ChooseAnySimpleOffer();
    }

    #endregion
}
