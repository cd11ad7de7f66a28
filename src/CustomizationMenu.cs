/*
 * Color menu for the selected store character, with one button each for the body and two wear
 * slots. Each Set call advances that slot's saved color index in PlayerData, wrapping at the count
 * from CharacterColorsDB. It then repaints the three buttons with the current colors and refreshes
 * the skin on the selected view. The selection comes from the ISelectedCharacter given to Init, so
 * Init must run first; Init also shows the panel.
 */
using Crimson;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CustomizationMenu : MonoBehaviour
{
    [SerializeField]
    private Image bodyButton;

    [SerializeField]
    private Image wear1Button;

    [SerializeField]
    private Image wear2Button;

    [SerializeField]
    private BaseCanvasAnimation animation;

    private ISelectedCharacter selectedCharacterItf;

    public void Init(ISelectedCharacter currentCharacterItf)
    {
        selectedCharacterItf = currentCharacterItf;

        ShowAndAnimate();
    }

    /// <summary>
    /// The argument is unused: the scroll sets its selection before calling back, so reading the
    /// interface gives the same character.
    /// </summary>
    public void RefreshVisualModel(StoreCharacter storeCharacter)
    {
        RefreshVisualModel();
    }

    public void SetNextBodyColor()
    {
        SetNextColor(selectedCharacterItf.SelectedCharacterType, CharacterColors.BodyColor);
        RefreshVisualModel();
    }

    public void SetNextWear1Color()
    {
        SetNextColor(selectedCharacterItf.SelectedCharacterType, CharacterColors.Wear1Color);
        RefreshVisualModel();
    }

    public void SetNextWear2Color()
    {
        SetNextColor(selectedCharacterItf.SelectedCharacterType, CharacterColors.Wear2Color);
        RefreshVisualModel();
    }

    public void Show()
    {
        // Animates only when hidden, so repeated calls while unlocked characters are browsed do
        // not restart the entrance.
        if(!isActiveAndEnabled)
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

    private void SetNextColor(CharacterType character, CharacterColors color)
    {
        int index = PlayerData.Instance.GetCharacterColorIndex(character, color);
        index++;

        int count = CharacterColorsDB.Instance.GetColorsCount(character, color);
        // Wraps around, e.g. index 2 with 3 colors becomes 3 % 3 = 0; a count of zero would throw.
        index %= count;

        PlayerData.Instance.SetCharacterColorIndex(character, color, index);
    }

    private void RefreshVisualModel()
    {
        bodyButton.color = CharacterColorsDB.Instance.GetCurrentColor(selectedCharacterItf.SelectedCharacterType, CharacterColors.BodyColor);
        wear1Button.color = CharacterColorsDB.Instance.GetCurrentColor(selectedCharacterItf.SelectedCharacterType, CharacterColors.Wear1Color);
        wear2Button.color = CharacterColorsDB.Instance.GetCurrentColor(selectedCharacterItf.SelectedCharacterType, CharacterColors.Wear2Color);
        // Passing true also searches inactive children.
        selectedCharacterItf.SelectedCharacterVisual.GetComponentInChildren<PlayerCharacterSkin>(true).Refresh();
    }
}
