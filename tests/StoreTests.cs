/*
 * Store tests: the mascot it opens on, carousel steps and their end stops, the colour buttons, and
 * how a mascot is chosen or gained there: choosing an unlocked one, buying it, or a like that pays
 * off when the app resumes.
 */
using System.Text.RegularExpressions;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : GameTest
{
    private static CharacterType ShownMascot => Find<CharactersScroll>().SelectedCharacterType;

    [Fact]
    public void StoreOpensOnTheSavedMascotAndLogsTheFirstVisitOnce()
    {
        // Saved index 1 with Tiger unlocked must open on Tiger, with customisation shown and
        // neither buy nor like panel.
        Start("SelectedCharacter=1", "UnlockedTiger=1");
        Run("click Store", "click Back", "click Store");

        Assert.Equal(CharacterType.Tiger, ShownMascot);
        Assert.Equal("Stripes", TextOf("MascotName"));
        Assert.True(Shown("Customization") && Shown("LeftLight") && Shown("LeftShadow"));
        Assert.False(Shown("BuyPanel") || Shown("LikePanel"));
        // Two visits, one StoreVisited event.
        Assert.Single(Regex.Matches(Output, "StoreVisited"));

        Run("click Back");
        Assert.NotNull(Find<RightOfferInMainScene>());
    }

    [Fact]
    public void CarouselScrollsOneMascotAndBumpsAtEitherEnd()
    {
        Start();
        // Lion opens first; Previous there only bumps, so the holder comes back to 0.
        Run("click Store", "click Previous", "wait 0.5");
        Assert.Equal(CharacterType.Lion, ShownMascot);
        Assert.Equal(0.0f, GameObject.Find("Holder").transform.localPosition.x, 1);
        Assert.True(Shown("PreviousInactive"));

        Run("click Next", "wait 0.5");
        Assert.Equal(CharacterType.Tiger, ShownMascot);
        // One step right shifts the holder 1404 to the left.
        Assert.Equal(-1404.0f, GameObject.Find("Holder").transform.localPosition.x, 1);
        Assert.True(Shown("PreviousActive") && Shown("NextActive"));
        // Tiger is locked here: its name is dimmed to alpha 0.32 and the buy panel replaces
        // customisation.
        Assert.Equal(new Color(1.0f, 1.0f, 1.0f, 0.32f), GameObject.Find("MascotName").GetComponent<Text>().color);
        Assert.True(Shown("BuyPanel"));
        Assert.False(Shown("Customization") || Shown("LeftLight") || Shown("LeftShadow"));

        Run("key right", "key right", "key right", "key right", "wait 0.5", "click Next", "wait 0.5");
        Assert.Equal(CharacterType.Penguin, ShownMascot);
        Assert.True(Shown("NextInactive"));

        Run("key left", "wait 0.5");
        Assert.Equal(CharacterType.Koala, ShownMascot);
    }

    [Fact]
    public void ColourButtonStepsWrapsSavesAndColoursTheMascot()
    {
        Start();
        Run("click Store", "click Body");

        Color body = GameObject.Find("Body").GetComponent<Image>().color;
        // One click moves the index from 0 to 1; two more wrap it back to 0, so the body has three
        // colours.
        Assert.Equal(1, PlayerData.Instance.GetCharacterColorIndex(CharacterType.Lion, CharacterColors.BodyColor));
        Assert.NotEqual(Color.white, body);
        // The swatch and the mascot's BodyColor slot carry the same colour.
        Assert.Equal(body, Find<SkeletonAnimation>().Skeleton.SlotColors["BodyColor"]);

        Run("click Body", "click Body");
        Assert.Equal(0, PlayerData.Instance.GetCharacterColorIndex(CharacterType.Lion, CharacterColors.BodyColor));
        Assert.Equal(Color.white, GameObject.Find("Body").GetComponent<Image>().color);
    }

    [Fact]
    public void ChooseLeavesTheStoreOnlyForAnUnlockedMascot()
    {
        Start();
        // Choose on the locked Tiger keeps the store open.
        Run("click Store", "click Next", "wait 0.5", "click Choose");
        Assert.NotNull(Find<StoreController>());

        Run("click Previous", "wait 0.5", "click Choose");
        Assert.Null(Find<StoreController>());
        // Lion is unlocked with no saved state, so Choose leaves the store and saves it.
        Assert.Equal(CharacterType.Lion, PlayerPrefsAdapter.SelectedCharacter);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void BuyUnlocksTheMascotOnlyWhenTheStorePays(bool paid)
    {
        // The billing stub pays only when told to; Dispose sets it back to unpaid.
        AppStoreBilling.SetPaidForTest(paid);
        Start();
        Run("click Store", "click Next", "wait 0.5", "click Buy");

        Assert.Equal(paid, PlayerData.Instance.IsCharacterUnlocked(CharacterType.Tiger));
        Assert.Equal(paid, Shown("Customization"));
        Assert.Equal(!paid, Shown("BuyPanel"));
        Assert.False(Shown("Loading"));
    }

    [Fact]
    public void LikeOpensThePageAndUnlocksTheMascotWhenTheAppComesBack()
    {
        Start();
        Run("click Store", "key right", "key right", "key right", "key right", "key right", "wait 0.5");
        // A pause and resume before the click must not stop the web page from opening.
        Run("pause", "resume", "click Like");
        // The app link opens first; after 1.1 seconds the https page follows.
        Assert.Contains("Open URL: fb://", Output);

        Run("wait 1.1");
        Assert.Contains("Open URL: https://", Output);
        // Opening the page alone unlocks nothing; the unlock waits for the app to resume.
        Assert.False(PlayerData.Instance.IsCharacterUnlocked(CharacterType.Penguin));

        Run("pause", "resume");
        Assert.True(PlayerData.Instance.IsCharacterUnlocked(CharacterType.Penguin));
        Assert.Contains("Sound: MascotUnlocked", Output);
        Assert.True(Shown("Customization"));
        Assert.False(Shown("LikePanel"));
    }
}
