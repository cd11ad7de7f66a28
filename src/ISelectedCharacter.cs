/// <summary>
/// The character chosen in the store, as a type and as its shown object.
/// </summary>
public interface ISelectedCharacter
{
    CharacterType SelectedCharacterType { get; }

    StoreCharacter SelectedCharacterVisual { get; }
}
