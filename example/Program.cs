// The start: does Unity's part for the game's main flow, from the title scene through the level
// selection to bridge level 20 and back, and prints what the player would see. The game's logic is
// all in src/; Scenes.cs builds the scenes and plays as a player would.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    static void Main()
    {
        Console.WriteLine("scene: Loading");
        Scenes.Loading().languageSelect(1);
        Console.WriteLine("language: English; scene: " + Host.LoadedScene);

        LevelManage selection = Scenes.LevelSelection();
        Host.Frame();
        Show(selection);
        selection.Buy16();
        Console.WriteLine("Buy16 without level 19: " + selection.less.text);
        selection.OK();
        selection.modeSelect("bridge");
        selection.levelSelection(20);
        Console.WriteLine("work site: bridge, level " + PlayerPrefs.GetInt("Level") + ", loading panel up: " + selection.LoadingPanel.activeSelf);
        Host.RunUntil(() => Host.LoadedScene == "Chapter1", 10);
        Console.WriteLine("scene: " + Host.LoadedScene + " after " + Host.Now.ToString("0.0") + " s");

        BridgeChapter bridge = new BridgeChapter(600);
        bridge.say = text => Console.WriteLine("  " + text);
        Console.WriteLine("coins before: " + PlayerPrefs.GetInt("Score"));
        bridge.Play();
        Console.WriteLine("bridges placed: " + bridge.manager.Bridges.Count(b => b.activeSelf) + " of 5");
        Console.WriteLine("complete panel shown: " + bridge.complete.LevelCompletePanel.activeSelf + ", coins after: " + PlayerPrefs.GetInt("Score"));

        bridge.game.NextLevel();
        Console.WriteLine("next level; scene: " + Host.LoadedScene);
        selection = Scenes.LevelSelection();
        Host.Frame();
        Show(selection);
    }

    static void Show(LevelManage selection)
    {
        Console.WriteLine("  " + selection.LModeText.text + ", coins: " + selection.score.text);
        string unlocked = string.Join(" ", Enumerable.Range(1, 11).Where(i => selection.LevelButtons[i].interactable));
        Console.WriteLine("  unlocked level buttons: " + (unlocked == string.Empty ? "none" : unlocked));
    }
}
