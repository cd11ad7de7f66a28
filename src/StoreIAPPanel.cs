/*
 * Purchase panel for locked store characters. A click maps the selected character to a product,
 * subscribes to IAPManager.OnPurchased, hands over the loading object and starts the purchase. On
 * success the handler refreshes the scroll, so the store re-checks whether the character is now
 * unlocked, and then unsubscribes. Show animates only when the panel is hidden.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class StoreIAPPanel : MonoBehaviour
{
    [SerializeField]
    private BaseCanvasAnimation animation;

    [SerializeField]
    private GameObject loading;

    private RefreshableScroll scroll;

    private ISelectedCharacter currentSelectedCharacter;

    public void Init(RefreshableScroll scroll, ISelectedCharacter currentSelectedCharacter)
    {
        this.scroll = scroll;
        this.currentSelectedCharacter = currentSelectedCharacter;
    }

    public void OnIAPButtonClick()
    {
        scroll.Refresh();
        IAPManager inAppController = IAPManager.GetInstance();
        IAPs product = IAPGameImplementation.GetProductNameFromMascot(currentSelectedCharacter.SelectedCharacterType);

        IAPManager.OnPurchased += OnInAppPurchased;

        inAppController.SetLoadingObject(loading);
        inAppController.BuyProduct(product);
    }

    private void OnInAppPurchased()
    {
        scroll.Refresh();
        IAPManager.OnPurchased -= OnInAppPurchased;
    }

    public void Show()
    {
        if (!isActiveAndEnabled)
        {
            ShowAndAnimate();
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    private void ShowAndAnimate()
    {
        gameObject.SetActive(true);
        animation.Restart(true);
        animation.StartAnimation();
    }
}
