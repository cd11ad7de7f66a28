/// <summary>
/// The six characters; Lion is 0, so an unset saved selection reads as Lion.
/// </summary>
public enum CharacterType
{
    Lion,
    Tiger,
    Panda,
    Fox,
    Koala,
    Penguin
}
