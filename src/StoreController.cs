/*
 * Wires the store scene together and reacts to each character change. Init prepares layout and
 * animations and gives the panels the scroll as their selection source. It initializes the scroll
 * last, because the scroll immediately reports the first character to OnCharacterChanged, which
 * uses every other panel. OnCharacterChanged picks the panels: unlocked characters get the
 * customization menu and lights, the like character gets its like panel, and other locked ones get
 * the purchase panel.
 */
using System;
using UnityEngine;

/// <summary>
/// Controller of character store.
/// </summary>
public class StoreController : MonoBehaviour
{
    private IStoreSceneDirector director;

    #region Serialized fields

    [SerializeField]
    private StoreNextDrawController nextDrawController;

    [SerializeField]
    private CharactersScroll scroll;

    [SerializeField]
    private CustomizationMenu customizationController;

    [SerializeField]
    private StoreIAPPanel iapPanel;

    [SerializeField]
    private CharacterForLikePanel likePanel;

    [SerializeField]
    private ReflectorsManager reflectors;

    [SerializeField]
    private MascotNameAdjuster mascotNameAdjuster;

    [SerializeField]
    private SceneRatioAdjuster ratioAdjuster;

    [SerializeField]
    private SceneCanvasAnimationsInitializer canvasAnimations;

    #endregion

    public void Init(IStoreSceneDirector director)
    {
        this.director = director;
        ratioAdjuster.Init();
        canvasAnimations.Init(true);

        // The prize machine opener from the director becomes the draw button's click callback.
        nextDrawController.Init(director.OpenPrizeMachine, CharactersInfoDB.Instance.AreAllCharactersFromPrizeMachineUnlocked());
        customizationController.Init(scroll);
        mascotNameAdjuster.Init();
        iapPanel.Init(scroll, scroll);
        likePanel.Init(scroll);

        scroll.Init(PlayerPrefsAdapter.SelectedCharacter, OnCharacterChanged);

        // Counted before the check, so the first visit reads 1.
        PlayerPrefsAdapter.StoreVisitedTimes++;

        if(PlayerPrefsAdapter.StoreVisitedTimes == 1)
        {
            CrimsonAnalytics.Onboarding.FirstTimes.StoreVisited.LogEvent();
        }
    }

    public void OnBackButtonClick()
    {
        director.BackToMainScene();
    }

    public void OnChooseCharacterButtonClick()
    {
        // Leaves only with an unlocked character, so a locked one shown in the scroll cannot be
        // chosen.
        if (PlayerData.Instance.IsCharacterUnlocked(scroll.SelectedCharacterType))
        {
            OnBackButtonClick();
        }
    }

    private void OnCharacterChanged(StoreCharacter storeCharacter)
    {
        if (PlayerData.Instance.IsCharacterUnlocked(storeCharacter.Type))
        {
            iapPanel.Hide();
            likePanel.Hide();
            customizationController.Show();
            reflectors.TurnOn(storeCharacter);
        }
        else
        {
            if (storeCharacter.Type == CharactersInfoDB.Instance.GetCharacterForLike())
            {
                iapPanel.Hide();
                likePanel.Show();
            }
            else
            {
                likePanel.Hide();
                iapPanel.Show();
            }

            customizationController.Hide();
            reflectors.TurnOff(storeCharacter);
        }

        mascotNameAdjuster.Refresh(storeCharacter.Type);
        customizationController.RefreshVisualModel(storeCharacter);
        nextDrawController.Refresh(CharactersInfoDB.Instance.AreAllCharactersFromPrizeMachineUnlocked());

        // Only unlocked characters are saved here, so leaving the store keeps the last unlocked
        // character viewed.
        if (PlayerData.Instance.IsCharacterUnlocked(storeCharacter.Type))
        {
            PlayerPrefsAdapter.SelectedCharacter = storeCharacter.Type;
        }
    }
}
