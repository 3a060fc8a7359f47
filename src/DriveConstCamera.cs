/*
 * Cycles the driving view on each switchCamera call and lets other code blank every camera by
 * setting allOff.
 */
using UnityEngine;

public class DriveConstCamera : MonoBehaviour
{

    public GameObject[] drivecameras;
    public GameObject rcccamera;
    private int cameracount;
    /// <summary>
    /// Set to 1 from elsewhere. The next Update turns off all cameras and resets it to 0.
    /// </summary>
    public static int allOff=0;
    // Use this for initialization
    void Start()
    {
        cameracount = 0;
        allOff = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if(allOff==1)
        {
            // Turns off every drive camera and the rcccamera, and leaves cameracount unchanged, so
            // the next switchCamera resumes from its previous step.
            for(int i=0; i< drivecameras.Length; i++)
            {
                drivecameras[i].gameObject.SetActive(false);
            }
            rcccamera.SetActive(false);
            allOff = 0;
        }
    }

    /// <summary>
    /// Steps through four states: 0 shows drivecameras[0] and hides rcccamera, 1 and 2 move to the
    /// next drive camera, and 3 returns to rcccamera and wraps to 0. Needs at least three drive
    /// cameras.
    /// </summary>
    public void switchCamera()
    {
        if (cameracount == 0)
        {
            drivecameras[0].SetActive(true);
            rcccamera.SetActive(false);
            cameracount++;
        }
        else if (cameracount == 1)
        {
            drivecameras[1].SetActive(true);
            drivecameras[0].SetActive(false);
            cameracount++;
        }
        else if (cameracount == 2)
        {
            drivecameras[2].SetActive(true);
            drivecameras[1].SetActive(false);
            cameracount++;
        }
        else if(cameracount == 3)
        {
            drivecameras[2].SetActive(false);
            rcccamera.SetActive(true);
            cameracount = 0;
        }
    }
}
