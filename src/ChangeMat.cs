/*
 * Picks this object's first material by level: the saved Level 8 or 9 gets Tex[0], and every other
 * level, including when no Level is saved, gets Tex[1].
 */
using UnityEngine;

public class ChangeMat:MonoBehaviour
{
    public Material[] Tex;
    /// <summary>
    /// Working copy of the renderer's material array, edited in Start and then written back to the
    /// renderer.
    /// </summary>
    public Material[] mats;

    public static int color = 0;

    void Start()
    {
        if (PlayerPrefs.GetInt("Level") == 8 || PlayerPrefs.GetInt("Level") == 9)
        {
            // Renderer.materials returns an array, so the edited slot only shows once the array is
            // assigned back below. Tex needs at least two entries for the else branch.
            mats = gameObject.GetComponent<Renderer>().materials;
            mats[0] = Tex[0];
            gameObject.GetComponent<Renderer>().materials = mats;
        }
        else
        {
            mats = gameObject.GetComponent<Renderer>().materials;
            mats[0] = Tex[1];
            gameObject.GetComponent<Renderer>().materials = mats;
        }
    }

    void Update()
    {

    }
}
