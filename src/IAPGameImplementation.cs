/*
 * Maps the four purchasable mascots to their store products and back; Lion and Penguin have no
 * product.
 */
using System.Collections.Generic;
using System.Linq;

public static class IAPGameImplementation
{
    private static readonly Dictionary<CharacterType, IAPs> products = new Dictionary<CharacterType, IAPs>
    {
        { CharacterType.Tiger, IAPs.TigerMascot },
        { CharacterType.Panda, IAPs.PandaMascot },
        { CharacterType.Fox, IAPs.FoxMascot },
        { CharacterType.Koala, IAPs.KoalaMascot }
    };

    public static IAPs GetProductNameFromMascot(CharacterType mascot)
    {
        // A mascot without a product throws KeyNotFoundException.
        return products[mascot];
    }

    public static CharacterType GetMascotFromProduct(IAPs product)
    {
        // Searches the values; every IAPs value is mapped, so a match always exists.
        return products.First(x => x.Value == product).Key;
    }
}
