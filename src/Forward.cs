/*
 * Moves the constructor along its local z axis at 12 units per second, either forward or back, and
 * briefly raises it. It is driven entirely by static flags that other scripts set and clear.
 */
using UnityEngine;

public class Forward : MonoBehaviour
{
    public static int bridgeConstFrwd = 0;
    public static int bridgeConstBkwd;
    public static int constructorUp;
    public GameObject ConstForwrdSound;
    public static int stopHit;
    public static int hit;
    public static int backHit;
    void Start()
    {
        
        bridgeConstFrwd = 0;
        bridgeConstBkwd = 0;
        backHit = 0;
        hit = 0;
    }

    void Update()
    {
        // Forward runs only while hit stays 0. A stop zone sets hit = 1 to halt it.
        if (bridgeConstFrwd == 1 && hit==0)
        {
            TyreRotate.tyreForward = 1;
            print("2222");

            // At 60 frames per second, deltaTime is about 0.0167, so each frame moves about 0.2
            // units.
            transform.Translate(0, 0, Time.deltaTime * 12);
        }
        if (bridgeConstBkwd == 1 && backHit==0)
        {
            print("11111");
            TyreRotate.tyreBackward = 1;
            transform.Translate(0, 0, Time.deltaTime * -12);
        }
        if(bridgeConstFrwd == 2)
        {
            TyreRotate.tyreForward = 0;
        }
        if (bridgeConstBkwd == 2)
        {
            TyreRotate.tyreBackward = 0;
        }
        // Invoke is queued every frame while constructorUp is 1. The first call clears it after
        // 0.5 seconds, so at 2 units per second the constructor rises about 1 unit.
        if (constructorUp == 1)
        {
            transform.Translate(0, Time.deltaTime * 2, 0);
            Invoke("Off", .5f);
        }
    }
    void Off()
    {
        constructorUp = 0;
    }
   
}
