/*
 * Reads and writes progress directly through PlayerPrefs, so every call sees the stored value and
 * nothing is cached. Lion always counts as unlocked.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player's progress, saved in player prefs: coins, unlocked characters and their colours.
/// </summary>
public class PlayerData
{
    private const string COINS_KEY = "Coins";
    /// <summary>
    /// Gives keys such as UnlockedTiger.
    /// </summary>
    private const string UNLOCKED_KEY_FORMAT = "Unlocked{0}";
    /// <summary>
    /// The character comes first, then the part, as in TigerWear1Color.
    /// </summary>
    private const string COLOR_INDEX_KEY_FORMAT = "{0}{1}";

    private static PlayerData instance;

    public static PlayerData Instance
    {
        get { return instance ?? (instance = new PlayerData()); }
    }

    public int GetCoinsCount()
    {
        // An unset balance reads as 0.
        return PlayerPrefs.GetInt(COINS_KEY);
    }

    public void SpendCoins(int amount)
    {
        // Subtracts from the stored balance: 500 coins less a price of 300 leaves 200.
        PlayerPrefs.SetInt(COINS_KEY, GetCoinsCount() - amount);
    }

    public void Unlock(CharacterType character)
    {
        PlayerPrefs.SetInt(string.Format(UNLOCKED_KEY_FORMAT, character), 1);
    }

    /// <summary>
    /// Lion is unlocked from the start.
    /// </summary>
    public bool IsCharacterUnlocked(CharacterType character)
    {
        // Any other character needs its key set to exactly 1.
        return character == CharacterType.Lion || PlayerPrefs.GetInt(string.Format(UNLOCKED_KEY_FORMAT, character)) == 1;
    }

    public int GetUnlockedCharactersCount()
    {
        // Counts all six types with Lion included, so the result runs from 1 to 6.
        return Enum.GetValues(typeof(CharacterType)).Cast<CharacterType>().Count(IsCharacterUnlocked);
    }

    public int GetCharacterColorIndex(CharacterType character, CharacterColors color)
    {
        return PlayerPrefs.GetInt(string.Format(COLOR_INDEX_KEY_FORMAT, character, color));
    }

    public void SetCharacterColorIndex(CharacterType character, CharacterColors color, int index)
    {
        PlayerPrefs.SetInt(string.Format(COLOR_INDEX_KEY_FORMAT, character, color), index);
    }
}
