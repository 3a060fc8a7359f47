/*
 * Third stop zone, matching the fourth but writing 33 into the same Level8Manager fields. The
 * first branch whose tag or name matches runs. It records the arrival, picking the field by
 * movingTowardsNext for the constructor and rod head, and then disables or deactivates this zone
 * so it reports once. The constructor branch also sets Forward.hit = 1 to halt Forward's forward
 * translation and clears TyreRotate.tyreForward. A BackStop entry matches no branch here.
 */
using UnityEngine;

public class Constructor_ThirdBridge : MonoBehaviour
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
            if (Level8Manager.movingTowardsNext == 1)
            {
                // Leg 1 arrival. Legs 2 and other values fall through to the next branches.
                Level8Manager.constructorReachToSecondPillar = 33;
            }
            else if (Level8Manager.movingTowardsNext == 2)
            {
                Level8Manager.FirstBridgeLastStop = 33;
            }
            else
            {
                Level8Manager.constructorReach = 33;
            }
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            // Disabling the Animator stops any marker animation along with hiding the mesh. A
            // missing Animator throws here.
            gameObject.GetComponent<Animator>().enabled = false;
            Forward.hit = 1;
            TyreRotate.tyreForward = 0;
        }
        else if (other.gameObject.name == "rodassemblyHead")
        {
            if (Level8Manager.movingTowardsNext == 1)
            {

                Level8Manager.rodAssemblySecondPoint = 33;
                ParentChild.assemblyReach = 1;
            }
            else if (Level8Manager.movingTowardsNext == 2)
            {
                // Leg 2 uses the same 33 for the rod head as for the constructor and skips
                // ParentChild.assemblyReach.
                Level8Manager.FirstBridgeLastStop = 33;
            }
            else
            {
                Level8Manager.rodAssemblyReach = 33;
                ParentChild.assemblyReach = 1;
            }

            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
        }
        else if (other.gameObject.CompareTag("HydrulicDown"))
        {
            Level8Manager.HydrulicPressDone = 33;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            HyrulicDown.down = 0;
            HyrulicDown.hit = 1;
        }
        else if (other.gameObject.CompareTag("ConstructorBridge"))
        {
            // Deactivates the whole object, so no further triggers fire from this zone.
            gameObject.SetActive(false);
            Level8Manager.correctBridgeOn = 33;
        }

    }
}
