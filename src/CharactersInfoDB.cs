using System.Collections.Generic;
using System.Linq;

public class CharactersInfoDB
{
    private static CharactersInfoDB instance;

    private readonly List<CharacterType> orderInStore = new List<CharacterType>
    {
        CharacterType.Lion,
        CharacterType.Tiger,
        CharacterType.Panda,
        CharacterType.Fox,
        CharacterType.Koala,
        CharacterType.Penguin
    };

    public static CharactersInfoDB Instance
    {
        get { return instance ?? (instance = new CharactersInfoDB()); }
    }

    public List<CharacterType> GetCharactersOrderInStore()
    {
        return new List<CharacterType>(orderInStore);
    }

    /// <summary>
    /// The one character given for liking the game's page.
    /// </summary>
    public CharacterType GetCharacterForLike()
    {
        return CharacterType.Penguin;
    }

    /// <summary>
    /// Every character but Lion, unlocked from the start, and the character for like.
    /// </summary>
    public CharacterType[] GetCharactersFromPrizeMachine()
    {
        return orderInStore.Where(x => x != CharacterType.Lion && x != GetCharacterForLike()).ToArray();
    }

    public bool AreAllCharactersFromPrizeMachineUnlocked()
    {
        return GetCharactersFromPrizeMachine().All(PlayerData.Instance.IsCharacterUnlocked);
    }
}
