/*
 * Checks the Loading, LevelEnd and Pay scenes against the saved settings they read: ads unless
 * RemoveAdds is set, music by Sound, the outcome screen by Won, and rewards by Mission and Coins.
 * Popups and buttons are driven by sending their messages by name, and the Pay screen by typed
 * text and a clicked button. Settings are written after Load and before the frame that should see
 * them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void LoadingShowsAnAdFollowsSoundAndLoadsGamePlayAfterFourSeconds()
    {
        Load("Loading");
        // Sound 1 turns the music off and 0 turns it back on during the run, so the setting is
        // read again later.
        PlayerPrefs.SetInt("Sound", 1);
        Engine.Frame();
        Assert.NotNull(Find("Ad(Clone)"));
        Assert.False(Find("Music").GetComponent<AudioSource>().enabled);
        PlayerPrefs.SetInt("Sound", 0);
        // One frame plus 3.96 seconds is 3.98 seconds, so GamePlay, where MainBug lives, is not
        // loaded yet; the next frame, at 4.00, loads it.
        Engine.Run(3.96f);
        Assert.True(Find("Music").GetComponent<AudioSource>().enabled);
        Assert.Null(Find("MainBug"));
        Engine.Frame();
        Assert.NotNull(Find("MainBug"));
    }

    [Fact]
    public void NoAdWhenAdsAreRemoved()
    {
        foreach (string level in new[] { "Loading", "LevelEnd" })
        {
            Load(level);
            PlayerPrefs.SetInt("RemoveAdds", 1);
            Engine.Frame();
            // The check holds only if no line containing Instantiated was written out for either
            // scene.
            Assert.DoesNotContain("Instantiated", Output.ToString());
        }
    }

    [Theory]
    [InlineData(1, "Mission_passUi", "MissionPass")]
    [InlineData(0, "Mission_failUi", "MissionFail")]
    [InlineData(2, "Busted", "MissionFail")]
    [InlineData(3, "WastedUI", "MissionFail")]
    public void EachOutcomeShowsItsOwnScreenAndSound(int won, string screen, string sound)
    {
        Load("LevelEnd");
        PlayerPrefs.SetInt("Won", won);
        Engine.Frame();
        var screens = new[] { "Mission_passUi", "Mission_failUi", "Busted", "WastedUI" };
        // Exactly one of the four screens is active, the one for Won: 0 is fail, 2 busted and 3
        // wasted, and all three play MissionFail.
        Assert.Equal(new[] { screen }, screens.Where(s => Find(s).activeSelf));
        // The reward sprite and money label appear together, and only on a pass.
        Assert.Equal(won == 1, Find("Reward_sprite").activeSelf && Find("Text_MoneyLabel").activeSelf);
        Assert.Contains("LevelEnd plays sound " + sound, Output.ToString());
    }

    [Fact]
    public void APassRewardsAndThePopupLeadsToRatingAndPlaying()
    {
        Load("LevelEnd");
        PlayerPrefs.SetInt("Won", 1);
        PlayerPrefs.SetInt("Mission", 3);
        PlayerPrefs.SetInt("Coins", 50);
        PlayerPrefs.SetInt("Sound", 1);
        // By 3.98 seconds Mission has gone from 3 to 4, Coins from 50 to 250, the ad exists, and
        // Sound 1 has muted Ref_Audio; the popup waits for the frame at 4.00.
        Engine.Run(3.98f);
        Assert.Equal(4, PlayerPrefs.GetInt("Mission"));
        Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
        Assert.NotNull(Find("AdsPrefab(Clone)"));
        Assert.False(Find("Ref_Audio").GetComponent<AudioSource>().enabled);
        Assert.False(Find("PopUp_ui").activeSelf);
        Engine.Frame();
        Assert.True(Find("PopUp_ui").activeSelf);
        Assert.False(Find("Play_button").activeSelf);

        var level = Find("LevelEnd");
        // With PromoCode unset, leaving the popup shows the animated Play button and no rate
        // popup.
        level.SendMessage("BackFromPop");
        Assert.False(Find("RatePopUp").activeSelf);
        Assert.False(Find("PopUp_ui").activeSelf);
        Assert.True(Find("Play_button").activeSelf);
        Assert.True(Find("Play_button").GetComponent<Animator>().enabled);
        PlayerPrefs.SetString("PromoCode", "yes");
        // Once PromoCode holds "yes", the same message opens the rate popup instead.
        level.SendMessage("BackFromPop");
        Assert.True(Find("RatePopUp").activeSelf);
        level.SendMessage("Back_Pop");
        Assert.False(Find("RatePopUp").activeSelf);

        level.SendMessage("Rate");
        // Rate writes out the store address it opens and records Rated as 1.
        Assert.Contains("Opening https://play.google.com/store/apps/details?id=", Output.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("Rated"));
        level.SendMessage("Play");
        Engine.Frame();
        Assert.NotNull(Find("Loading"));
    }

    [Fact]
    public void CallPayAsksForTheTypedProductAndShowsTheCancelledResult()
    {
        Load("Pay");
        // The first frame draws the field, so the typed text reaches it on the following frame.
        Engine.Frame();
        Engine.Type("coins");
        Engine.Frame();
        Assert.Equal("", Output.ToString());
        Engine.Click("Call Pay");
        Engine.Frame();
        // Nothing is written until the click; then the whole output is one JSON line naming the
        // typed product, a quantity of 1, and a cancelled result.
        Assert.Equal("{\"product\":\"coins\",\"action\":\"purchaseitem\",\"quantity\":1,\"cancelled\":true}", Output.ToString().Trim());
    }
}
