/*
 * Runs a crane pillar-placing sequence that other scripts drive through the static flags
 * pillarTrue, HockPick, PillarReverse and waterDropPillar, which Update polls and resets to 0.
 * counter selects the Pillars and PillarPosition entries in use. It starts at 0, or at 2 when the
 * saved "Level" preference is 7, so that level uses entries 2 and 3. A hook pick shows the target
 * marker and horizontal hook pieces, and a reverse swaps them for vertical ones. A drop at an even
 * counter readies the second truck pillar and resets the hook. A drop at an odd counter ends the
 * crane controls and sets level completion after two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Level5PillarManager : MonoBehaviour
{
    public static int pillarTrue = 0;
    public GameObject[] Pillars;
    public GameObject[] PillarPosition;
    public GameObject[] TRuckPillarBlink;
    public GameObject[] VerticalHockPillar;
    public GameObject[] HorizontalHockPillar;
    public GameObject cranecontrols;
    public GameObject revertcollider2;
    public GameObject L7Position;
    public GameObject L7WireHock;
    public static int HockPick;
    public static int PillarReverse;
    public static int waterDropPillar;
    public static bool flag;
    /// <summary>
    /// Defaults to 0 when the saved level is not 7.
    /// </summary>
    int counter;

    // Use this for initialization
    void Start()
    {
        pillarTrue = 0;
        // Enables the first truck pillar's highlight child and collider so that the first pick can
        // start.
        TRuckPillarBlink[0].gameObject.transform.GetChild(0).gameObject.SetActive(true);
        TRuckPillarBlink[0].gameObject.GetComponent<BoxCollider>().enabled = true;
        if(PlayerPrefs.GetInt ("Level") == 7)
        {
            counter = 2;
        }


    }

    // Update is called once per frame
    void Update()
    {

        if (pillarTrue == 1)
        {
            PillarPosition[counter].gameObject.SetActive(false);
            Pillars[counter].gameObject.SetActive(true);
            counter = counter + 1;
            pillarTrue = 0;
        }
        if (HockPick == 1)
        {
            
            PillarPosition[counter].gameObject.SetActive(true);
            Pillars[counter].gameObject.SetActive(true);
            // Even counters use truck pillar 0 and odd counters use truck pillar 1, so the one
            // just picked is hidden.
            if (counter == 0 || counter == 2)
            {
                TRuckPillarBlink[0].gameObject.SetActive(false);
            }
            if (counter == 1 || counter == 3)
            {
                TRuckPillarBlink[1].gameObject.SetActive(false);
            }
            HorizontalHockPillar[0].gameObject.SetActive(true);
            HorizontalHockPillar[1].gameObject.SetActive(true);
            PillarPosition[counter].gameObject.SetActive(true);
            HockPick = 0;
        }
        if (PillarReverse == 1)
        {
            HorizontalHockPillar[0].gameObject.SetActive(false);
            HorizontalHockPillar[1].gameObject.SetActive(false);
            VerticalHockPillar[0].gameObject.SetActive(true);
            VerticalHockPillar[1].gameObject.SetActive(true);
            PillarReverse = 0;
        }
        // A drop acts only while flag is true. The even branch clears flag before advancing
        // counter, so the odd check that follows in the same frame is skipped. With counter 0 and
        // flag true, counter becomes 1 and flag false, and the odd branch does not run.
        if (waterDropPillar == 1)
        {
            if (counter == 0 || counter == 2)
            {
                if (flag == true)
                {
                    HorizontalHockPillar[0].gameObject.SetActive(false);
                    HorizontalHockPillar[1].gameObject.SetActive(false);
                    VerticalHockPillar[0].gameObject.SetActive(false);
                    VerticalHockPillar[1].gameObject.SetActive(false);
                    TRuckPillarBlink[1].gameObject.transform.GetChild(0).gameObject.SetActive(true);
                    TRuckPillarBlink[1].gameObject.GetComponent<BoxCollider>().enabled = true;
                    // Moves the hook back to the L7Position pose, ready to pick the second pillar.
                    L7WireHock.transform.position = L7Position.transform.position;
                    L7WireHock.transform.rotation = L7Position.transform.rotation;
                    PillarPosition[counter].gameObject.SetActive(false);
                    revertcollider2.gameObject.SetActive(true);
                    flag = false;
                    counter = counter + 1;
                }
            }
            if (counter == 1 || counter == 3)
            {
                if (flag == true)
                {
                    cranecontrols.gameObject.SetActive(false);
                    HorizontalHockPillar[0].gameObject.SetActive(false);
                    HorizontalHockPillar[1].gameObject.SetActive(false);
                    VerticalHockPillar[0].gameObject.SetActive(false);
                    VerticalHockPillar[1].gameObject.SetActive(false);
                    PillarPosition[counter].gameObject.SetActive(false);
                    // After two seconds LevelC raises the completion flag.
                    Invoke("LevelC", 2f);
                    flag = false;
                }
            }
            waterDropPillar = 0;
        }
    }
    void LevelC()
    {
        LevelComplete.LevelCompletee = 1;
    }

}
