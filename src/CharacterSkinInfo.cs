public class CharacterSkinInfo
{
    public CharacterSkinInfo(string inGameName, string skinName)
    {
        InGameName = inGameName;
        SkinName = skinName;
    }

    public string InGameName { get; private set; }

    /// <summary>
    /// The skin of the mascots' skeleton.
    /// </summary>
    public string SkinName { get; private set; }
}
