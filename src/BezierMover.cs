using UnityEngine;

/// <summary>
/// Moves its object along the cubic Bezier path from point0 to point3, shaped by point1 and point2,
/// while enabled. speed is the share of the path covered each second.
/// </summary>
public class BezierMover : MonoBehaviour
{
    public Transform point0, point1, point2, point3;
    public float speed;
    float t;

    void Update()
    {
        t = t + Time.deltaTime * speed;
        if (t > 1)
        {
            t = 1;
        }
        float u = 1 - t;
        transform.position = point0.position * (u * u * u) + point1.position * (3 * u * u * t)
            + point2.position * (3 * u * t * t) + point3.position * (t * t * t);
    }
}
