using System.Linq;

public class NextDrawInfo
{
    private const int FIRST_MASCOT_PRICE = 200;
    private const int PRICE_RISE_PER_WON_MASCOT = 100;

    /// <summary>
    /// The price rises with every prize machine character already unlocked.
    /// </summary>
    public int GetCurrentMascotPrice()
    {
        int wonMascots = CharactersInfoDB.Instance.GetCharactersFromPrizeMachine().Count(PlayerData.Instance.IsCharacterUnlocked);
        return FIRST_MASCOT_PRICE + wonMascots * PRICE_RISE_PER_WON_MASCOT;
    }
}
