using UnityEngine;

/// <summary>
/// Turns the crane body while a crane button is held: Cylinder 1 turns right, 2 left, 0 stops.
/// </summary>
public class RotateCraneBody : MonoBehaviour
{
    public static int Cylinder;

    void Start()
    {
        Cylinder = 0;
    }

    void Update()
    {
        if (Cylinder == 1)
        {
            transform.Rotate(0, Time.deltaTime * 30, 0);
        }
        else if (Cylinder == 2)
        {
            transform.Rotate(0, Time.deltaTime * -30, 0);
        }
    }
}
