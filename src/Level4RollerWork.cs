/*
 * Runs a level's car-choice flow by polling static int flags that other scripts set to 1 and that
 * this script resets to 0 once handled, so each signal acts once. Update reveals concrete pieces
 * one per collision signal, starts the intro camera animation when selection begins, and stops the
 * cars' BezierMover components on request. Left and right step carSelect between 0 and 2, swapping
 * the preview camera and arrow buttons shown. Select then activates only the chosen car with its
 * follow camera and mover, and hides every preview camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Level4RollerWork : MonoBehaviour
{
    int concreteIndex;
    /// <summary>
    /// Static, so it keeps its value across scene loads; Start resets it, but collide and
    /// allCarStop are not reset there.
    /// </summary>
    public static int carSelectionTimeStart;
    public static int allCarStop;
    public GameObject[] cameras;
    public GameObject[] btns;
    public GameObject[] cars;
    public GameObject[] carFollowCameras;
    public static int collide = 0;
    int carSelect;
    public GameObject[] Concrete;
    public GameObject SelectPanel;
    public GameObject RccRoadRollerCam;
    void Start()
    {
        carSelect = 0;
        carSelectionTimeStart = 0;
        concreteIndex = 0;
        
    }
    void Update()
    {
       
        // Each collision signal reveals the next Concrete piece in array order; concreteIndex is
        // never bounded, so more signals than Concrete entries would index past the end.
        if (collide == 1)
        {
            Concrete[concreteIndex].gameObject.SetActive(true);
            print(concreteIndex);
            concreteIndex = concreteIndex + 1;
            
            collide = 0;
        }
        // Selection start shows all concrete and cars, then plays the intro animation on camera 0.
        // The panel appears at 2.5 s and the animator stops at 2.6 s, so the panel is already up
        // when the camera settles.
        if (carSelectionTimeStart == 1)
        {
            for (int i = 0; i < Concrete.Length; i++)
            {
                 Concrete[i].gameObject.SetActive(true);
            }
            for(int i = 0; i < cars.Length; i++)
            {
                cars[i].gameObject.SetActive(true);
            }
            cameras[0].gameObject.SetActive(true);
            cameras[0].gameObject.GetComponent<Animator>().enabled = true;
            RccRoadRollerCam.SetActive(false);
            Invoke("PanelOn", 2.5f);
            Invoke("AnimatorOff", 2.6f);
            carSelectionTimeStart = 0;
        }
        // Only indices 0 to 2 are stopped, so cars needs at least three entries, each with a
        // BezierMover.
        if(allCarStop == 1)
        {
            cars[0].GetComponent<BezierMover>().enabled = false;
            cars[1].GetComponent<BezierMover>().enabled = false;
            cars[2].GetComponent<BezierMover>().enabled = false;
            allCarStop = 0;
        }
        
        
    }
    
    /// <summary>
    /// Steps 0 to 1 to 2 and does nothing at 2. Leaving 0 shows btns[1]; reaching 2 hides btns[0],
    /// so no further step is offered.
    /// </summary>
    public void Left()
    {
        if (carSelect == 0)
        {
            btns[1].gameObject.SetActive(true);
            cameras[0].gameObject.SetActive(false);
            cameras[1].gameObject.SetActive(true);
            cameras[2].gameObject.SetActive(false);
            carSelect = 1;
        }
        else if (carSelect == 1)
        {
            cameras[0].gameObject.SetActive(false);
            cameras[1].gameObject.SetActive(false);
            cameras[2].gameObject.SetActive(true);
            carSelect = 2;
            btns[0].gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Mirror of Left, stepping 2 to 1 to 0. Reaching 0 hides btns[1] and shows btns[0] again.
    /// </summary>
    public void right()
    {
        if (carSelect == 2)
        {
            btns[0].gameObject.SetActive(true);
            cameras[0].gameObject.SetActive(false);
            cameras[1].gameObject.SetActive(true);
            cameras[2].gameObject.SetActive(false);
            carSelect = 1;
        }
        else if (carSelect == 1)
        {
            btns[0].gameObject.SetActive(true);
            btns[1].gameObject.SetActive(false);
            cameras[0].gameObject.SetActive(true);
            cameras[1].gameObject.SetActive(false);
            cameras[2].gameObject.SetActive(false);
            carSelect = 0;
        }
    }
    
    /// <summary>
    /// Left and right keep carSelect in 0..2, so one branch always matches. Hiding every preview
    /// camera afterwards leaves the chosen car's follow camera as the active view.
    /// </summary>
    public void Select()
    {
        SelectPanel.gameObject.SetActive(false);
        if(carSelect == 0)
        {
            cars[0].gameObject.SetActive(true);
            carFollowCameras[0].gameObject.SetActive(true);
            cars[0].GetComponent<BezierMover>().enabled = true;
            cars[1].gameObject.SetActive(false);
            cars[2].gameObject.SetActive(false);
        }
        else if(carSelect == 1)
        {
            cars[1].gameObject.SetActive(true);
            carFollowCameras[1].gameObject.SetActive(true);
            cars[1].GetComponent<BezierMover>().enabled = true;
            cars[0].gameObject.SetActive(false);
            cars[2].gameObject.SetActive(false);
        }
        else if(carSelect == 2)
        {
            cars[2].gameObject.SetActive(true);
            carFollowCameras[2].gameObject.SetActive(true);
            cars[2].GetComponent<BezierMover>().enabled = true;
            cars[0].gameObject.SetActive(false);
            cars[1].gameObject.SetActive(false);
        }
        for (int i = 0; i < cameras.Length; i++)
        {
            cameras[i].gameObject.SetActive(false);
        }

    }
    void PanelOn()
    {
        SelectPanel.gameObject.SetActive(true);
        
    }
    void AnimatorOff()
    {
        cameras[0].gameObject.GetComponent<Animator>().enabled = false;
    }
}
