/*
 * Stop zone for the constructor and its attached parts, which reports arrivals by writing static
 * fields on Level8Manager, Forward, TyreRotate, HyrulicDown and ParentChild. Each branch matches
 * on a tag or on a name, and the first match wins. Most branches then hide or disable this zone so
 * that it fires only once. Forward.Update reads the hit and backHit fields written here and stops
 * its translation once one is set. This stop writes 11, or 22 for the back stop; the third-bridge
 * and fourth-bridge classes write 33 and 44 into the same Level8Manager fields.
 */
using UnityEngine;

public class ConstructorReach_NextBridge : MonoBehaviour
{
    void Start()
    {

    }


    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // The back stop is reached while reversing. Deactivating the whole object stops every
        // further trigger. backHit = 1 and bridgeConstBkwd = 0 both stop the backward move in
        // Forward.Update.
        if (other.gameObject.CompareTag("BackStop"))
        {
            gameObject.SetActive(false);
            Level8Manager.constructorReach = 22;
            Forward.backHit = 1;
            Forward.bridgeConstBkwd = 0;
            TyreRotate.tyreBackward = 0;
        }
        else if (other.gameObject.CompareTag("Constructor"))
        {
            // movingTowardsNext picks which Level8Manager field gets the arrival, so the same zone
            // can serve several legs.
            if (Level8Manager.movingTowardsNext == 1)
            {
                Level8Manager.constructorReachToSecondPillar = 11;
            }
            else if (Level8Manager.movingTowardsNext == 2)
            {
                Level8Manager.FirstBridgeLastStop = 12;
            }
            else
            {
                Level8Manager.constructorReach = 11;
            }
            // The object needs a BoxCollider, MeshRenderer and Animator, or GetComponent returns
            // null and these lines throw.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = false;
            // With hit = 1, Forward.Update skips its forward translation even while
            // bridgeConstFrwd is still 1.
            Forward.hit = 1;
            TyreRotate.tyreForward = 0;
        }
        else if (other.gameObject.name == "rodassemblyHead")
        {

            // The rod assembly head is matched by exact object name rather than by tag.
            if (Level8Manager.movingTowardsNext == 1)
            {

                print("rodAssemblySecondPoint 11");
                Level8Manager.rodAssemblySecondPoint = 11;
                ParentChild.assemblyReach = 1;
            }
            else if (Level8Manager.movingTowardsNext == 2)
            {
                // On leg 2 the rod head writes 11 where the constructor writes 12.
                // ParentChild.assemblyReach is left untouched on this leg.
                Level8Manager.FirstBridgeLastStop = 11;
            }
            else
            {
                Level8Manager.rodAssemblyReach = 11;
                ParentChild.assemblyReach = 1;
            }

            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
        }
        else if (other.gameObject.CompareTag("HydrulicDown"))
        {
            Level8Manager.HydrulicPressDone = 11;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            HyrulicDown.down = 0;
            HyrulicDown.hit = 1;
        }
        else if (other.gameObject.CompareTag("ConstructorBridge"))
        {
            gameObject.SetActive(false);
            Level8Manager.correctBridgeOn = 11;
        }
    }
}
