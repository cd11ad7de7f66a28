/*
 * Prize machine tests: the price of a draw, what a finished draw unlocks, selects and logs, and
 * the bar, button and all-unlocked state shown in the store.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PrizeMachineTests : GameTest
{
    [Fact]
    public void DrawTakesThePriceAndReturnsWithALockedPrizeMascotUnlockedAndSelected()
    {
        Start("Coins=250");
        Run("click Store", "click Draw");
        Assert.NotNull(Find<PrizeMachine>());
        // 250 coins minus a first draw's price of 200 leaves 50.
        Assert.Equal(50, PlayerData.Instance.GetCoinsCount());

        Run("wait 3.1");
        CharacterType won = PlayerPrefsAdapter.SelectedCharacter;
        Assert.Contains(won, CharactersInfoDB.Instance.GetCharactersFromPrizeMachine());
        Assert.Equal(2, PlayerData.Instance.GetUnlockedCharactersCount());
        Assert.True(PlayerData.Instance.IsCharacterUnlocked(won));
        Assert.Equal(won, Find<CharactersScroll>().SelectedCharacterType);
        // The recorder prints the event name and then its values, so the unlocked count 2 follows
        // the name.
        Assert.Contains("CharacterUnlocked 2", Output);
    }

    [Fact]
    public void PriceRisesWithTheMascotsWonAndTheBarShowsTheCoinsAgainstIt()
    {
        Start("Coins=30", "UnlockedTiger=1");
        Run("click Store");

        // With one mascot won the price is 300: 30 of 300 coins fills 0.1 of the bar and leaves
        // Draw disabled.
        Assert.Equal("30/300", TextOf("Coins"));
        Assert.Equal(0.1f, GameObject.Find("Fill").GetComponent<Image>().fillAmount, 3);
        Assert.False(GameObject.Find("Draw").GetComponent<Button>().interactable);
        Assert.False(Shown("AllUnlocked"));
    }

    [Fact]
    public void AllUnlockedSkinReplacesTheBarAndTheButtonOnceEveryPrizeIsWon()
    {
        Start(new[] { "Coins=999" }.Concat(CharactersInfoDB.Instance.GetCharactersFromPrizeMachine().Select(x => "Unlocked" + x + "=1")).ToArray());
        Run("click Store");

        Assert.True(Shown("AllUnlocked"));
        Assert.False(Shown("Progressbar") || Shown("Draw"));
    }
}
