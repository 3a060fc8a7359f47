using UnityEngine;

/// <summary>
/// Turns the hydraulic arm while hydrulicAnim is 1; the turn ends by itself 1 s after it starts.
/// </summary>
public class RotateHydrulic : MonoBehaviour
{
    public static int hydrulicAnim;

    void Start()
    {
        hydrulicAnim = 0;
    }

    void Update()
    {
        if (hydrulicAnim == 1)
        {
            transform.Rotate(Time.deltaTime * 45, 0, 0);
            Invoke("Off", 1f);
        }
    }
    void Off()
    {
        hydrulicAnim = 0;
    }
}
