/*
 * Exercises the level selection screen built by Scenes.LevelSelection. The tests check which level
 * and work-site buttons saved keys unlock, the title text for the chosen language, and the panels
 * each button handler swaps. They also cover the buys that spend score and the loading delay
 * before Chapter1 loads. Saved keys and statics such as GameManger.nextLevel and Loading.language
 * are set before the screen's first frame, and each test then calls the screen's handlers
 * directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
    static LevelManage Started()
    {
        // One Host.Frame lets the screen run its start-up before a test presses anything.
        LevelManage selection = Scenes.LevelSelection();
        Host.Frame();
        return selection;
    }

    [Fact]
    public void Job1_LevelSelectScreen()
    {
        // Level1 set to 1 unlocks button 1 while button 2 stays locked; the score of 350 shows as
        // text, and language 7 picks the Italian strings.
        PlayerPrefs.SetInt("Level1", 1);
        PlayerPrefs.SetInt("Score", 350);
        PlayerPrefs.SetInt("Level", 3);
        Loading.language = 7;
        Chapter1 chapter = new Chapter1(100);
        Host.Frame();
        // NextLevel from level 3 returns to LevelSelection, and the screen then opens on index 3
        // with index 0 hidden.
        chapter.game.NextLevel();
        Assert.Equal("LevelSelection", Host.LoadedScene);

        LevelManage selection = Started();
        Assert.True(selection.LevelButtons[1].interactable);
        Assert.False(selection.LevelLockImage[1].activeSelf);
        Assert.False(selection.LevelButtons[2].interactable);
        Assert.True(selection.LevelLockImage[2].activeSelf);
        Assert.Equal("350", selection.score.text);
        Assert.Equal("SELEZIONA IL LAVORO", selection.LModeText.text);
        Assert.Equal("AFFARE", selection.LBuyText16.text);
        Assert.True(selection.LevelInstruction[3].activeSelf);
        Assert.True(selection.LevelButtons[3].gameObject.activeSelf);
        Assert.False(selection.LevelInstruction[0].activeSelf);
        Assert.False(selection.LevelButtons[0].gameObject.activeSelf);
    }

    [Fact]
    public void Job1_RestartRunsTheLoadingScreenAndLoadsChapter1Again()
    {
        Chapter1 chapter = new Chapter1(100);
        Host.Frame();
        chapter.game.Restart();
        Assert.Equal("LevelSelection", Host.LoadedScene);

        LevelManage selection = Started();
        // Restart lands on LevelSelection with the loading panel up, and Chapter1 is loaded within
        // 4 seconds.
        Assert.True(selection.LoadingPanel.activeSelf);
        Host.RunFor(4);
        Assert.Equal("Chapter1", Host.LoadedScene);
    }

    [Fact]
    public void StartUnlocksOnlyExactOnesAndShowsTheEndAfterLevelTwelve()
    {
        PlayerPrefs.SetInt("Level2", 2);
        PlayerPrefs.SetInt("Level11", 1);
        GameManger.nextLevel = 12;
        LevelManage selection = Started();

        // Only a key equal to 1 unlocks: Level2 = 2 leaves button 2 locked, while Level11 = 1
        // makes index 11 the only one of 0 to 11 without its lock image.
        Assert.Equal(new[] { 11 }, Enumerable.Range(0, 12).Where(i => !selection.LevelLockImage[i].activeSelf));
        Assert.False(selection.LevelButtons[2].interactable);
        // With nextLevel at 12, the first two CompletGame objects show and the other two stay
        // hidden.
        Assert.True(selection.CompletGame[0].activeSelf && selection.CompletGame[1].activeSelf);
        Assert.False(selection.CompletGame[2].activeSelf || selection.CompletGame[3].activeSelf);
        Assert.False(selection.LevelInstruction[0].activeSelf);
    }

    [Fact]
    public void Job2_TitleAndBack()
    {
        // languageSelect stores the language and goes straight to LevelSelection, whose title then
        // uses language 3.
        Scenes.Loading().languageSelect(3);
        Assert.Equal(3, Loading.language);
        Assert.Equal("LevelSelection", Host.LoadedScene);

        LevelManage selection = Started();
        Assert.Equal("काम साइट चुनें", selection.LModeText.text);
        selection.modeSelectionBack();
        Assert.Equal("Loading", Host.LoadedScene);
    }

    [Fact]
    public void Job3_WorkSite()
    {
        LevelManage selection = Started();
        selection.modeSelect("quarry");
        // PlayerPrefs start cleared and GetInt defaults to 0, so this 0 does not tell whether
        // quarry wrote a mode; the mode panel stays up either way.
        Assert.Equal(0, PlayerPrefs.GetInt("mode"));
        Assert.True(selection.ModePanel.activeSelf);

        selection.modeSelect("craneBri");
        // craneBri saves mode 3 and swaps the mode panel for its level panel; levelPanelBack swaps
        // them back.
        Assert.Equal(3, PlayerPrefs.GetInt("mode"));
        Assert.False(selection.ModePanel.activeSelf);
        Assert.True(selection.LevelSelection_craneBri.activeSelf);

        selection.levelPanelBack();
        Assert.False(selection.LevelSelection_craneBri.activeSelf);
        Assert.True(selection.ModePanel.activeSelf);
    }

    [Fact]
    public void Job4_LevelChoice()
    {
        LevelManage selection = Started();
        selection.levelSelection(7);
        // Choosing level 7 saves it and shows the loading panel with a native banner and a large
        // banner. Chapter1 loads between 3.9 and 4.1 seconds, and by then the banners are cleared.
        Assert.Equal(7, PlayerPrefs.GetInt("Level"));
        Assert.True(selection.LoadingPanel.activeSelf);
        Assert.False(selection.LevelSelectionPanel.activeSelf);
        Assert.Equal(new[] { "AdMob native banner" }, AdLog.Shown);
        Assert.Contains("large", AdLog.Banners);

        Host.RunFor(3.9f);
        Assert.Null(Host.LoadedScene);
        Host.RunFor(0.2f);
        Assert.Equal("Chapter1", Host.LoadedScene);
        Assert.Empty(AdLog.Banners);
    }

    [Fact]
    public void Job5_UnlockAWorkSite()
    {
        Loading.language = 1;
        PlayerPrefs.SetInt("Score", 1000);
        LevelManage selection = Started();
        // The site button is locked by hand so the test can see Buy4 unlock it.
        selection.ModeButtons[0].interactable = false;

        selection.Buy4();
        // Without Level4 = 1, the buy only shows the language 1 message and takes nothing; with
        // it, 1000 - 600 = 400 is saved and shown.
        Assert.True(selection.lessPanel.activeSelf);
        Assert.Equal("Please Complete Level 4 Then Unlock", selection.less.text);
        Assert.Equal(1000, PlayerPrefs.GetInt("Score"));
        Assert.Equal(0, PlayerPrefs.GetInt("Buy4L"));
        selection.OK();
        Assert.False(selection.lessPanel.activeSelf);

        PlayerPrefs.SetInt("Level4", 1);
        selection.Buy4();
        Assert.Equal(400, PlayerPrefs.GetInt("Score"));
        Assert.Equal("400", selection.score.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Buy4L"));
        Assert.True(selection.ModeButtons[0].interactable);
        Assert.False(selection.ModeLockImage[0].activeSelf);
    }

    [Theory]
    [InlineData("Buy8", "Level14", 1200, "Buy8L", 1, "Si prega di completare il livello 8 quindi sbloccare")]
    [InlineData("Buy12", "Level12", 1600, "Buy12L", 2, "Si prega di completare il livello 12 quindi sbloccare")]
    [InlineData("Buy16", "Level19", 2000, "Buy16L", 3, "Si prega di completare il livello 16 quindi sbloccare")]
    public void EachBuyAsksForItsLevelAndTakesItsPrice(string buy, string gate, int price, string saved, int site, string message)
    {
        Loading.language = 7;
        PlayerPrefs.SetInt("Score", 2500);
        // The gate key set to 2 refuses the buy, since only 1 counts. Set to 1, it takes the price
        // and unlocks ModeButtons[site]; for Buy8 that is 2500 - 1200 = 1300.
        PlayerPrefs.SetInt(gate, 2);
        LevelManage selection = Started();
        selection.ModeButtons[site].interactable = false;

        // The buy is looked up by name through reflection, which finds it only as a public method,
        // and is invoked with no arguments.
        typeof(LevelManage).GetMethod(buy).Invoke(selection, null);
        Assert.Equal(message, selection.less.text);
        Assert.Equal(2500, PlayerPrefs.GetInt("Score"));
        Assert.False(selection.ModeButtons[site].interactable);

        PlayerPrefs.SetInt(gate, 1);
        typeof(LevelManage).GetMethod(buy).Invoke(selection, null);
        Assert.Equal(2500 - price, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt(saved));
        Assert.True(selection.ModeButtons[site].interactable);
        Assert.False(selection.ModeLockImage[site].activeSelf);
    }

    [Fact]
    public void Job6_BrowseLevelsAfterACompletion()
    {
        GameManger.nextLevel = 5;
        LevelManage selection = Started();
        // With nextLevel at 5, Left shows index 4 and hides 5; two presses of right then move to
        // 6.
        selection.Left();
        Assert.True(selection.LevelInstruction[4].activeSelf && selection.LevelButtons[4].gameObject.activeSelf);
        Assert.False(selection.LevelInstruction[5].activeSelf || selection.LevelButtons[5].gameObject.activeSelf);
        selection.right();
        selection.right();
        Assert.True(selection.LevelInstruction[6].activeSelf);
        Assert.False(selection.LevelInstruction[5].activeSelf);
    }

    [Fact]
    public void BrowsingStopsAtTheFirstAndLastLevelAndUnlocksTheFirst()
    {
        GameManger.nextLevel = 1;
        LevelManage selection = Started();
        selection.LevelButtons[0].interactable = false;
        // From index 0, a second Left stays at 0 and unlocks button 0 even though the test locked
        // it.
        selection.Left();
        selection.Left();
        Assert.True(selection.LevelInstruction[0].activeSelf);
        Assert.True(selection.LevelButtons[0].interactable);
        Assert.False(selection.LevelLockImage[0].activeSelf);

        // Twelve presses of right from 0 stop at 11, the only instruction left on.
        for (int i = 0; i < 12; i++) selection.right();
        Assert.Equal(new[] { 11 }, Enumerable.Range(0, 12).Where(i => selection.LevelInstruction[i].activeSelf));
    }
}
