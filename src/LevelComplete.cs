/*
 * Handles level-end signals passed through two static int flags. On completion it shows one ad,
 * marks the saved "Level" as finished in PlayerPrefs and adjusts the saved "Score". On failure it
 * tries ad providers in a different order. Either way it hides rcccanvasPanel and shows the
 * matching result panel. Start clears the flags and starts or preloads the ad SDKs, Update polls
 * the flags every frame, and each branch writes its flag back to 0, so one signal is handled in
 * one frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class LevelComplete : MonoBehaviour
{

    /// <summary>
    /// Failure signal: only the value 1 triggers the failure branch in Update, which sets it back
    /// to 0; any other value is ignored.
    /// </summary>
    public static int levelfailed;
    /// <summary>
    /// Copy of the saved "Level" key, read each time completion is handled.
    /// </summary>
    int checkLevel;
    /// <summary>
    /// Scratch value for the read-modify-write of the "Score" key.
    /// </summary>
    int currentScore;
    public GameObject LevelCompletePanel;
    public GameObject LevelfailedPanel;
    public GameObject rcccanvasPanel;
    /// <summary>
    /// Completion signal, same protocol as levelfailed: only 1 triggers the completion branch,
    /// which writes 0 back after one pass.
    /// </summary>
    public static int LevelCompletee = 0;
    /// <summary>
    /// Ad guard shared by both branches: after the first ad attempt it stays false until Start runs
    /// again, so a second result in the same scene shows no ad.
    /// </summary>
    bool once = true;


    // Use this for initialization
    void Start()
    {
        // Clearing both static flags drops any value left from an earlier scene, since statics
        // outlive scene loads; ads are then started and preloaded so one may be ready when a level
        // ends.
        once = true;
        checkLevel = 0;
        LevelCompletee = 0;
        levelfailed = 0;
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZVideoAd.fetch();
        Heyzap.HZInterstitialAd.fetch();
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
    }

    // Update is called once per frame
    void Update()
    {

        // The flag is reset to 0 at the end of this block, so the PlayerPrefs writes below run
        // once per signal rather than every frame.
        if(LevelCompletee==1)
        {
            TimeControl.StopLevelTime2 = 0;
            // Completion tries Unity Ads, then AdMob, then AppLovin, and falls back to the
            // StartApp splash, so exactly one ad call is made.
            if (once)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                }
                else if (AppLovin.HasPreloadedInterstitial())
                {
                    AppLovin.ShowInterstitial();
                    // Preloads the next AppLovin interstitial right after showing one, so a later
                    // HasPreloadedInterstitial check can succeed.
                    AppLovin.PreloadInterstitial();
                }
                else
                {
                    StartApp.StartAppWrapper.showSplash();
                    StartApp.StartAppWrapper.loadAd();
                }
                once = false;
            }
            // GetInt returns 0 when "Level" was never saved; 0 or any number outside 1–21 matches
            // no branch, so the panels still switch but no level key or score changes.
            checkLevel = PlayerPrefs.GetInt("Level");
            // Each branch sets "LevelN" to 1 and adds a per-level reward to "Score", e.g. level 1
            // turns 250 into 350.
            if (checkLevel == 1)
            {
                PlayerPrefs.SetInt("Level1", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 100;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 2)
            {

                PlayerPrefs.SetInt("Level2", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 100;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 3)
            {

                PlayerPrefs.SetInt("Level3", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 100;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 4)
            {

                PlayerPrefs.SetInt("Level4", 1);
                // Levels 4, 12, 14 and 19 also set a "Buy…L" key and subtract a cost after the
                // reward; here the net is +400 − 600 = −200, so a saved 150 becomes −50, and
                // nothing keeps Score from going negative.
                PlayerPrefs.SetInt("Buy4L", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 400;
                currentScore = currentScore - 600;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 5)
            {

                PlayerPrefs.SetInt("Level5", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 100;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 6)
            {

                PlayerPrefs.SetInt("Level6", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 300;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 7)
            {

                PlayerPrefs.SetInt("Level7", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 200;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 8)
            {

                PlayerPrefs.SetInt("Level8", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 400;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 9)
            {

                PlayerPrefs.SetInt("Level9", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 300;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 10)
            {

                PlayerPrefs.SetInt("Level10", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 400;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 11)
            {

                PlayerPrefs.SetInt("Level11", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 300;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 12)
            {

                PlayerPrefs.SetInt("Level12", 1);
                PlayerPrefs.SetInt("Buy12L", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 600;
                // Net change for level 12: +600 − 1600 = −1000.
                currentScore = currentScore - 1600;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 13)
            {

                PlayerPrefs.SetInt("Level13", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 400;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 14)
            {

                PlayerPrefs.SetInt("Level14", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 600;
                PlayerPrefs.SetInt("Buy8L", 1);
                // This branch sets the "Buy8L" key; net change +600 − 1200 = −600.
                currentScore = currentScore - 1200;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 15)
            {

                PlayerPrefs.SetInt("Level15", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 400;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 16)
            {

                PlayerPrefs.SetInt("Level16", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 600;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 17)
            {

                PlayerPrefs.SetInt("Level17", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 100;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 18)
            {
                PlayerPrefs.SetInt("Level18", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 100;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 19)
            {

                PlayerPrefs.SetInt("Level19", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 200;
                PlayerPrefs.SetInt("Buy16L", 1);
                // Net change +200 − 2000 = −1800, the largest deduction of the four.
                currentScore = currentScore - 2000;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 20)
            {

                PlayerPrefs.SetInt("Level20", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 200;
                PlayerPrefs.SetInt("Score", currentScore);
            }
            else if (checkLevel == 21)
            {

                PlayerPrefs.SetInt("Level21", 1);
                currentScore = PlayerPrefs.GetInt("Score");
                currentScore = currentScore + 200;
                PlayerPrefs.SetInt("Score", currentScore);
            }

            // Both panel references must be assigned in the Inspector, otherwise this throws when
            // completion fires and the flag below is never reset, so the block repeats every
            // frame.
            rcccanvasPanel.gameObject.SetActive(false);
            LevelCompletePanel.gameObject.SetActive(true);
            LevelCompletee = 0;
        }

        // Checked after the completion block, so if both flags are 1 in the same frame both panels
        // end up active and only the completion ad is attempted.
        if (levelfailed == 1) 
        {
            // Failure tries AppLovin, Heyzap video, Heyzap interstitial, Unity Ads, then AdMob; if
            // none is ready no ad is shown, yet once is still cleared below.
            if (once)
            {
                if (AppLovin.HasPreloadedInterstitial())
                {
                    AppLovin.ShowInterstitial();
                    AppLovin.PreloadInterstitial();
                }
                else if (Heyzap.HZVideoAd.isAvailable())
                {
                    Heyzap.HZVideoAd.show();
                }
                else if (Heyzap.HZInterstitialAd.isAvailable())
                {
                    Heyzap.HZInterstitialAd.show();
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                }
                once = false;
            }
            rcccanvasPanel.gameObject.SetActive(false);
            LevelfailedPanel.gameObject.SetActive(true);
            // One-shot reset, matching LevelCompletee, so the failure panel is activated once per
            // signal.
            levelfailed = 0;

        }



    }
}
