using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Title scene: the player picks a language (1 English, 2 Russian, 3 Hindi, 4 Indonesian,
/// 5 Vietnamese, 6 German, 7 Italian, 8 Portuguese), which LevelManage reads.
/// </summary>
public class Loading : MonoBehaviour
{
    public static int language;

    public void languageSelect(int lang)
    {
        language = lang;
        SceneManager.LoadScene("LevelSelection");
    }
}
