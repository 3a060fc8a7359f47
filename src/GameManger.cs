using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Gameplay manager of "Chapter1". Other scripts raise its static flags; Update handles each once
/// and clears it. The end panels' buttons lead back to "LevelSelection".
/// </summary>
public class GameManger : MonoBehaviour
{
    public static int restart;
    public static int nextLevel;
    public static int changeCamera;
    public static int Lvl1COnstReachTop;
    public static int Level8ConstComplete;
    public GameObject[] cameras;

    void Start()
    {
        restart = 0;
        nextLevel = 0;
        changeCamera = 0;
        Lvl1COnstReachTop = 0;
        Level8ConstComplete = 0;
    }

    void Update()
    {
        // Level 1's top stop and the last bridge placement both complete the level.
        if (Level8ConstComplete == 1 || Lvl1COnstReachTop == 1)
        {
            LevelComplete.LevelCompletee = 1;
            Level8ConstComplete = 0;
            Lvl1COnstReachTop = 0;
        }
        // changeCamera n shows cameras[n - 1] alone.
        if (changeCamera > 0)
        {
            for (int i = 0; i < cameras.Length; i++)
            {
                cameras[i].SetActive(i == changeCamera - 1);
            }
            changeCamera = 0;
        }
    }

    /// <summary>
    /// LevelManage shows the level after the one just played.
    /// </summary>
    public void NextLevel()
    {
        nextLevel = PlayerPrefs.GetInt("Level");
        SceneManager.LoadScene("LevelSelection");
    }

    /// <summary>
    /// LevelManage runs the loading screen and opens "Chapter1" again.
    /// </summary>
    public void Restart()
    {
        restart = 1;
        SceneManager.LoadScene("LevelSelection");
    }
}
