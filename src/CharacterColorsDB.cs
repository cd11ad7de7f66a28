/*
 * Holds one fixed palette per part, the same for every character, and resolves a character's
 * current colour from the index saved in PlayerData.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The colours each part can take; the chosen index of each is saved in PlayerData.
/// </summary>
public class CharacterColorsDB
{
    private static CharacterColorsDB instance;

    private readonly Dictionary<CharacterColors, Color[]> colors = new Dictionary<CharacterColors, Color[]>
    {
        { CharacterColors.BodyColor, new[] { Color.white, new Color(1.0f, 0.8f, 0.4f), new Color(0.6f, 0.4f, 0.2f) } },
        { CharacterColors.Wear1Color, new[] { new Color(0.9f, 0.1f, 0.1f), new Color(0.1f, 0.4f, 0.9f), new Color(0.1f, 0.7f, 0.2f), new Color(0.2f, 0.2f, 0.2f) } },
        { CharacterColors.Wear2Color, new[] { new Color(1.0f, 0.9f, 0.1f), new Color(0.6f, 0.2f, 0.8f) } }
    };

    public static CharacterColorsDB Instance
    {
        // Created on first access and held in a static field from then on.
        get { return instance ?? (instance = new CharacterColorsDB()); }
    }

    public int GetColorsCount(CharacterType character, CharacterColors color)
    {
        return colors[color].Length;
    }

    public Color GetCurrentColor(CharacterType character, CharacterColors color)
    {
        // An unsaved index reads as 0, the first colour; a saved index must be below the palette
        // length, for example under 2 for Wear2Color, or the array access throws.
        return colors[color][PlayerData.Instance.GetCharacterColorIndex(character, color)];
    }
}
