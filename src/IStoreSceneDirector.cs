/// <summary>
/// The store scene's ways out: to the prize machine or to Main.
/// </summary>
public interface IStoreSceneDirector
{
    void OpenPrizeMachine();

    void BackToMainScene();
}
