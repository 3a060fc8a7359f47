using UnityEngine;

/// <summary>
/// Level timer. It counts down while StopLevelTime2 is 1; LevelComplete sets it to 0 to stop it.
/// Running out fails the level.
/// </summary>
public class TimeControl : MonoBehaviour
{
    public static int StopLevelTime2;
    public float levelTime;

    void Start()
    {
        StopLevelTime2 = 1;
    }

    void Update()
    {
        if (StopLevelTime2 == 1)
        {
            levelTime = levelTime - Time.deltaTime;
            if (levelTime <= 0)
            {
                StopLevelTime2 = 0;
                LevelComplete.levelfailed = 1;
            }
        }
    }
}
