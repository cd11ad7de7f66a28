/*
 * Starts the prize machine on Init and handles its result. The won character is unlocked,
 * announced with a sound, saved as the selection and logged with the unlocked count and total
 * minutes played. Control then returns to the store through the director given to Init.
 */
using Crimson;
using UnityEngine;

public class PrizeMachineController : MonoBehaviour
{
    [SerializeField]
    private PrizeMachine prizeMachine;

    [SerializeField]
    private SceneRatioAdjuster ratioAdjuster;

    private IPrizeMachineSceneDirector director;

    public void Init(IPrizeMachineSceneDirector director)
    {
        this.director = director;

        ratioAdjuster.Init();

        prizeMachine.Init(OnPrizeMachineEnded);
        prizeMachine.StartPrizeMachine();
    }

    public void OnBackButtonClick()
    {
        director.BackToStore();
    }

    private void OnPrizeMachineEnded(CharacterType wonCharacter)
    {
        PlayerData.Instance.Unlock(wonCharacter);
        Singleton<SoundManager>.Instance.PlayMascotUnlocked();
        PlayerPrefsAdapter.SelectedCharacter = wonCharacter;

        CrimsonAnalytics.PlayerInfo.CharacterUnlocked.CharacterUnlockedLabel.LogEvent(PlayerData.Instance.GetUnlockedCharactersCount(), Mathf.RoundToInt((float)PlayerPrefsAdapter.TotalGameplayTime.TotalMinutes));
        OnBackButtonClick();
    }
}
