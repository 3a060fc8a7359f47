using UnityEngine;

public class Constructor_FifthBridge : MonoBehaviour
{
    void Start()
    {

    }


    void Update()
    {

    }

    /// <summary>
    /// This is the last segment's stop on Level8Manager, and it writes 55. The constructor stops at
    /// the last stop, and the carried bridge placed on its position ends the level.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Constructor"))
        {
            Level8Manager.FirstBridgeLastStop = 55;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = false;
            Forward.hit = 1;
            TyreRotate.tyreForward = 0;
        }
        else if (other.gameObject.CompareTag("ConstructorBridge"))
        {
            gameObject.SetActive(false);
            Level8Manager.correctBridgeOn = 55;
        }
    }
}
