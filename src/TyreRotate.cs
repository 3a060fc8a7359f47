using UnityEngine;

/// <summary>
/// Turns its tyre forward while tyreForward is 1 and back while tyreBackward is 1.
/// </summary>
public class TyreRotate : MonoBehaviour
{
    public static int tyreForward;
    public static int tyreBackward;

    void Start()
    {
        tyreForward = 0;
        tyreBackward = 0;
    }

    void Update()
    {
        if (tyreForward == 1)
        {
            transform.Rotate(Time.deltaTime * 360, 0, 0);
        }
        if (tyreBackward == 1)
        {
            transform.Rotate(Time.deltaTime * -360, 0, 0);
        }
    }
}
