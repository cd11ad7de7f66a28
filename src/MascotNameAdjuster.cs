/*
 * Keeps the name label in step with the viewed character: Refresh writes its in-game name and sets
 * the top color's alpha to 0.32 when locked or 1 when unlocked. Unchanged characters are skipped
 * unless forced, and Init forces the first draw from the saved selection.
 */
using UnityEngine;

public class MascotNameAdjuster : MonoBehaviour
{
    [SerializeField]
    private CustomFontText mascotName;

    private CharacterType currentSelectedCharacter;
    
    public void Init()
    {
        currentSelectedCharacter = PlayerPrefsAdapter.SelectedCharacter;
        Refresh(currentSelectedCharacter, true);
    }

    public void Refresh(CharacterType character, bool forceRefresh = false)
    {
        if(character != currentSelectedCharacter || forceRefresh)
        {
            CharacterSkinInfo characterInfo = CharacterSkinsInfoDB.Instance.GetSkinInfo(character);
            mascotName.prop.textValue = characterInfo.InGameName;
            currentSelectedCharacter = character;

            if(!PlayerData.Instance.IsCharacterUnlocked(character))
            {
                mascotName.prop.topColor = mascotName.prop.topColor.ChangeA(0.32f);
            }
            else
            {
                mascotName.prop.topColor = mascotName.prop.topColor.ChangeA(1.0f);
            }

            mascotName.Refresh();
        }
    }
}
