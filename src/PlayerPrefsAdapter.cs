/*
 * Typed getters and setters over PlayerPrefs keys, with every value stored as an int.
 */
using System;
using UnityEngine;

/// <summary>
/// The saved settings that are not the player's progress.
/// </summary>
public static class PlayerPrefsAdapter
{
    private const string SELECTED_CHARACTER_KEY = "SelectedCharacter";
    private const string STORE_VISITED_TIMES_KEY = "StoreVisitedTimes";
    private const string WAS_RATE_ME_CLICKED_KEY = "WasRateMeClicked";
    private const string TOTAL_GAMEPLAY_SECONDS_KEY = "TotalGameplaySeconds";

    public static CharacterType SelectedCharacter
    {
        // An unset key reads as 0, which is Lion.
        get { return (CharacterType)PlayerPrefs.GetInt(SELECTED_CHARACTER_KEY); }
        set { PlayerPrefs.SetInt(SELECTED_CHARACTER_KEY, (int)value); }
    }

    public static int StoreVisitedTimes
    {
        get { return PlayerPrefs.GetInt(STORE_VISITED_TIMES_KEY); }
        set { PlayerPrefs.SetInt(STORE_VISITED_TIMES_KEY, value); }
    }

    public static bool WasRateMeClicked
    {
        // Stored as 1 or 0; any stored value other than 1 reads as false.
        get { return PlayerPrefs.GetInt(WAS_RATE_ME_CLICKED_KEY) == 1; }
        set { PlayerPrefs.SetInt(WAS_RATE_ME_CLICKED_KEY, value ? 1 : 0); }
    }

    /// <summary>
    /// Counted by the game's levels.
    /// </summary>
    public static TimeSpan TotalGameplayTime
    {
        // Read only here, in whole seconds: a stored 90 gives one minute thirty seconds.
        get { return TimeSpan.FromSeconds(PlayerPrefs.GetInt(TOTAL_GAMEPLAY_SECONDS_KEY)); }
    }
}
