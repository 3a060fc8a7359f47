/*
 * Checks what finishing or failing a Chapter1 level does: the score reward, the saved completion
 * key, the panels shown and which network's ad AdLog records. Each test saves the level before
 * building the chapter and running one frame. It then raises LevelComplete.LevelCompletee or
 * levelfailed, or lets the level timer run out, and steps frames.
 */
using UnityEngine;
using Xunit;

public class LevelEndTests : GameTest
{
    static Chapter1 Started(int level)
    {
        PlayerPrefs.SetInt("Level", level);
        Chapter1 chapter = new Chapter1(100);
        Host.Frame();
        return chapter;
    }

    [Fact]
    public void Job7_LevelComplete()
    {
        PlayerPrefs.SetInt("Score", 50);
        Chapter1 chapter = Started(6);
        LevelComplete.LevelCompletee = 1;
        Host.Frame();

        // The 50 saved plus level 6's reward of 300 gives 350.
        Assert.Equal(350, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level6"));
        Assert.False(chapter.complete.rcccanvasPanel.activeSelf);
        Assert.True(chapter.complete.LevelCompletePanel.activeSelf);
        Assert.Equal(new[] { "StartApp splash" }, AdLog.Shown);
        float left = chapter.timer.levelTime;
        Host.RunFor(1);
        // levelTime staying unchanged over a further second means completion stopped the level
        // timer.
        Assert.Equal(left, chapter.timer.levelTime);
    }

    [Fact]
    public void EachLevelHasItsRewardAndChargeAddedOncePerRaise()
    {
        // reward[level] is the score each level adds on completion. Levels 4, 12, 14 and 19 also
        // take a charge and save an unlock key; for example, level 4 gives 5000 + 400 - 600 = 4800
        // with Buy4L set to 1.
        int[] reward = { 0, 100, 100, 100, 400, 100, 300, 200, 400, 300, 400, 300, 600, 400, 600, 400, 600, 100, 100, 200, 200, 200, 0 };
        for (int level = 0; level <= 22; level++)
        {
            // This repeats GameTest's start for each level, since the constructor runs once per
            // test; statics are not cleared here.
            Host.Reset();
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("Score", 5000);
            Started(level);
            LevelComplete.LevelCompletee = 1;
            Host.RunFor(0.1f);

            int charge = level == 4 ? 600 : level == 12 ? 1600 : level == 14 ? 1200 : level == 19 ? 2000 : 0;
            Assert.Equal(5000 + reward[level] - charge, PlayerPrefs.GetInt("Score"));
            Assert.Equal(level >= 1 && level <= 21 ? 1 : 0, PlayerPrefs.GetInt("Level" + level));
            string unlock = level == 4 ? "Buy4L" : level == 12 ? "Buy12L" : level == 14 ? "Buy8L" : level == 19 ? "Buy16L" : null;
            if (unlock != null) Assert.Equal(1, PlayerPrefs.GetInt(unlock));
        }
        // PlayerPrefs were cleared on the last pass, for level 22, so the Buy16L saved at level 19
        // is gone.
        Assert.Equal(0, PlayerPrefs.GetInt("Buy16L"));
    }

    [Fact]
    public void SuccessShowsTheFirstReadyNetworkOnlyAndOneAdPerScene()
    {
        AdLog.Ready.UnionWith(new[] { "AppLovin", "AdMob", "HeyzapVideo" });
        Chapter1 chapter = Started(1);
        LevelComplete.LevelCompletee = 1;
        Host.Frame();
        LevelComplete.levelfailed = 1;
        Host.Frame();

        // Of the three ready networks, only AdMob is shown, and the failure raised in the same
        // scene shows its panel but no second ad.
        Assert.Equal(new[] { "AdMob" }, AdLog.Shown);
        Assert.True(chapter.complete.LevelfailedPanel.activeSelf);
    }

    [Fact]
    public void Job8_LevelFailed()
    {
        Chapter1 chapter = Started(2);
        chapter.timer.levelTime = 1;
        // With 1 second left, the failed panel is still hidden at 0.9 s and shown by 1.1 s.
        Host.RunFor(0.9f);
        Assert.False(chapter.complete.LevelfailedPanel.activeSelf);

        Host.RunFor(0.2f);
        Assert.Equal(0, TimeControl.StopLevelTime2);
        Assert.True(chapter.complete.LevelfailedPanel.activeSelf);
        Assert.False(chapter.complete.rcccanvasPanel.activeSelf);
        Assert.False(chapter.complete.LevelCompletePanel.activeSelf);
        Assert.Empty(AdLog.Shown);
        Assert.Equal(0, PlayerPrefs.GetInt("Level2"));
    }

    [Fact]
    public void FailureFollowsItsOwnOrder()
    {
        AdLog.Ready.UnionWith(new[] { "UnityAds", "HeyzapInterstitial" });
        Started(2);
        LevelComplete.levelfailed = 1;
        Host.Frame();
        // On failure, HeyzapInterstitial is shown even though UnityAds is also ready.
        Assert.Equal(new[] { "HeyzapInterstitial" }, AdLog.Shown);
    }
}
