/*
 * Fourth stop zone for the constructor, rod assembly head, hydraulic press and constructor bridge.
 * Every arrival writes 44 into the Level8Manager field chosen by movingTowardsNext, where the
 * matching stops write 11 and 33. The zone then disables its collider and renderer, or deactivates
 * itself, so it fires once. The constructor branch also sets Forward.hit, which stops the forward
 * translation in Forward.Update, and clears TyreRotate.tyreForward. No BackStop branch exists
 * here, so a back-stop entry does nothing.
 */
using UnityEngine;

public class Constructor_FourthBridge : MonoBehaviour
{
    void Start()
    {

    }


    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Constructor"))
        {
            // movingTowardsNext 1 goes to the second-pillar field, 2 goes to FirstBridgeLastStop,
            // and any other value goes to constructorReach.
            if (Level8Manager.movingTowardsNext == 1)
            {
                Level8Manager.constructorReachToSecondPillar = 44;
            }
            else if (Level8Manager.movingTowardsNext == 2)
            {
                Level8Manager.FirstBridgeLastStop = 44;
            }
            else
            {
                Level8Manager.constructorReach = 44;
            }
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            // The object must also carry an Animator, which the rod-head and hydraulic branches do
            // not touch.
            gameObject.GetComponent<Animator>().enabled = false;
            Forward.hit = 1;
            TyreRotate.tyreForward = 0;
        }
        else if (other.gameObject.name == "rodassemblyHead")
        {

            if (Level8Manager.movingTowardsNext == 1)
            {

                Level8Manager.rodAssemblySecondPoint = 44;
                ParentChild.assemblyReach = 1;
            }
            else if (Level8Manager.movingTowardsNext == 2)
            {
                // Unlike the 11 and 12 pair in the first stop zone, both the constructor and the
                // rod head write 44 here on leg 2. ParentChild.assemblyReach is not set on this
                // leg.
                Level8Manager.FirstBridgeLastStop = 44;
            }
            else
            {
                Level8Manager.rodAssemblyReach = 44;
                ParentChild.assemblyReach = 1;
            }

            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
        }
        else if (other.gameObject.CompareTag("HydrulicDown"))
        {
            Level8Manager.HydrulicPressDone = 44;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            // Stops the hydraulic press's downward state and flags that it hit this stop.
            HyrulicDown.down = 0;
            HyrulicDown.hit = 1;
        }
        else if (other.gameObject.CompareTag("ConstructorBridge"))
        {
            gameObject.SetActive(false);
            Level8Manager.correctBridgeOn = 44;
        }
    }
}
