/*
 * A lazily created purchase entry point. It shows the loading object around a store purchase call,
 * then unlocks the bought mascot and raises OnPurchased for any listeners.
 */
using System;
using UnityEngine;

public class IAPManager
{
    private static IAPManager instance;

    private GameObject loadingObject;

    public static event Action OnPurchased;

    public static IAPManager GetInstance()
    {
        return instance ?? (instance = new IAPManager());
    }

    public void SetLoadingObject(GameObject loading)
    {
        loadingObject = loading;
    }

    /// <summary>
    /// The loading object shows while the store answers. A paid product unlocks its mascot.
    /// </summary>
    public void BuyProduct(IAPs product)
    {
        // SetLoadingObject must have run first, or this throws.
        loadingObject.SetActive(true);
        // The product's enum name is the identifier sent to the store.
        bool isPaid = AppStoreBilling.Purchase(product.ToString());
        loadingObject.SetActive(false);

        if (isPaid)
        {
            PlayerData.Instance.Unlock(IAPGameImplementation.GetMascotFromProduct(product));
            OnPurchased?.Invoke();
        }
        else
        {
            Debug.LogWarning("Purchase of " + product + " failed");
        }
    }
}
