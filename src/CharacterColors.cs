/// <summary>
/// The three recoloured parts; each name also serves as a skeleton slot name and as part of a saved
/// key.
/// </summary>
public enum CharacterColors
{
    BodyColor,
    Wear1Color,
    Wear2Color
}
