using UnityEngine;

/// <summary>
/// The rig that lowers the carried bridge. It lowers while down is 1 until hit is set. pickUp takes
/// the next segment from the loader: the loader's bridge hides and the carried bridge shows again.
/// </summary>
public class BridgeDown : MonoBehaviour
{
    public static int down;
    public static int hit;
    public static int pickUp;
    public GameObject LoaderBridge;
    public GameObject ConstructorBridge;

    void Start()
    {
        down = 0;
        hit = 0;
        pickUp = 0;
    }

    void Update()
    {
        if (down == 1 && hit == 0)
        {
            transform.Translate(0, Time.deltaTime * -1, 0);
        }
        if (pickUp == 1)
        {
            LoaderBridge.SetActive(false);
            ConstructorBridge.SetActive(true);
            pickUp = 0;
        }
    }
}
