/*
 * Main-menu tests: which offer or video gift the menu shows, the sound toggle, whether the store
 * button pulses, and how a click on the rate offer hands over to the share offer.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void MainMenuShowsAnOfferTheSoundStateAndTheBlinkingStoreButton()
    {
        Start("Coins=200");
        // Frames must pass before the pulse shows in the scales checked below.
        Run("wait 0.4");

        // Exclusive or: one of the two offers is shown, never both.
        Assert.True(Shown("RateMeOffer") ^ Shown("ShareOffer"));
        Assert.False(Shown("VideoGift"));
        Assert.True(Shown("SfxOn"));
        Assert.False(Shown("SfxOff"));
        Assert.NotEqual(1.0f, GameObject.Find("Store").transform.localScale.x);
        Assert.NotEqual(1.0f, GameObject.Find("Star").transform.localScale.x);
    }

    [Fact]
    public void VideoGiftTakesThePlaceOfTheOffersWhenAnAdIsReady()
    {
        // Set before Start; Dispose clears it again for the next test.
        AdNetwork.IsRewardedVideoReady = true;
        Start();

        Assert.True(Shown("VideoGift"));
        Assert.False(Shown("RateMeOffer") || Shown("ShareOffer"));
    }

    [Theory]
    [InlineData("Coins=199")]
    [InlineData("Coins=999", "UnlockedTiger=1", "UnlockedPanda=1", "UnlockedFox=1", "UnlockedKoala=1")]
    public void StoreButtonStaysStillWithoutCoinsForADrawOrMascotsToWin(params string[] savedState)
    {
        Start(savedState);
        Run("wait 0.4");

        Assert.Equal(1.0f, GameObject.Find("Store").transform.localScale.x);
    }

    [Fact]
    public void ClickOnRateMeSavesItAndShowsShare()
    {
        Start();
        Run("click RateMe");

        Assert.True(PlayerPrefsAdapter.WasRateMeClicked);
        Assert.False(Shown("RateMeOffer"));
        Assert.True(Shown("ShareOffer"));
    }
}
