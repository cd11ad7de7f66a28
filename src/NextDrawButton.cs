/*
 * Shows the draw price, allows pressing only when the coins cover it, and on a click runs the
 * action given to Init.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class NextDrawButton : MonoBehaviour
{
    [SerializeField]
    private Button button;

    [SerializeField]
    private CustomFontText priceText;

    private Action onClick;

    public void Init(int price, Action onClick)
    {
        // Init must run before any click, or onClick is null and the click throws.
        this.onClick = onClick;
        Refresh(price);
    }

    /// <summary>
    /// The button can be pressed only when the coins cover the price.
    /// </summary>
    public void Refresh(int price)
    {
        priceText.prop.textValue = price.ToString();
        priceText.Refresh();
        // With 250 coins, a price of 300 disables the button and a price of 200 enables it.
        button.interactable = PlayerData.Instance.GetCoinsCount() >= price;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void OnDrawButtonClick()
    {
        onClick();
    }
}
