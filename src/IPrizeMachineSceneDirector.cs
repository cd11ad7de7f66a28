/// <summary>
/// Lets the prize machine scene return to the store.
/// </summary>
public interface IPrizeMachineSceneDirector
{
    void BackToStore();
}
