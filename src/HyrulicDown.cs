using UnityEngine;

/// <summary>
/// The hydraulic press. It moves down while down is 1. A stop zone sets hit when the press touches
/// the pillar; the press then lifts the constructor and clears hit for the next segment.
/// </summary>
public class HyrulicDown : MonoBehaviour
{
    public static int down;
    public static int hit;

    void Start()
    {
        down = 0;
        hit = 0;
    }

    void Update()
    {
        if (down == 1)
        {
            transform.Translate(0, Time.deltaTime * -2, 0);
        }
        if (hit == 1)
        {
            Forward.constructorUp = 1;
            hit = 0;
        }
    }
}
