/*
 * A lazily created lookup from each of the six characters to its shown name and the skeleton skin
 * that PlayerCharacterSkin applies.
 */
using System.Collections.Generic;

public class CharacterSkinsInfoDB
{
    private static CharacterSkinsInfoDB instance;

    private readonly Dictionary<CharacterType, CharacterSkinInfo> skins = new Dictionary<CharacterType, CharacterSkinInfo>
    {
        { CharacterType.Lion, new CharacterSkinInfo("Leo", "lion") },
        { CharacterType.Tiger, new CharacterSkinInfo("Stripes", "tiger") },
        { CharacterType.Panda, new CharacterSkinInfo("Bamboo", "panda") },
        { CharacterType.Fox, new CharacterSkinInfo("Rusty", "fox") },
        { CharacterType.Koala, new CharacterSkinInfo("Eucaly", "koala") },
        { CharacterType.Penguin, new CharacterSkinInfo("Waddles", "penguin") }
    };

    public static CharacterSkinsInfoDB Instance
    {
        get { return instance ?? (instance = new CharacterSkinsInfoDB()); }
    }

    public CharacterSkinInfo GetSkinInfo(CharacterType character)
    {
        // Every CharacterType value has an entry, so this throws only for an int cast outside the
        // enum's six values.
        return skins[character];
    }
}
