/// <summary>
/// One product for each mascot that can be bought.
/// </summary>
public enum IAPs
{
    TigerMascot,
    PandaMascot,
    FoxMascot,
    KoalaMascot
}
