/*
 * Stop zone with the same branches and values as ConstructorReach_NextBridge: it reacts to the
 * back stop, the constructor, the rod assembly head, the hydraulic press and the constructor
 * bridge. The first matching branch runs, and it passes its result by writing static fields that
 * other scripts read. These include Forward.hit and backHit, which end the constructor's motion in
 * Forward.Update, and TyreRotate's flags, which it clears. Most branches switch off this zone's
 * collider and renderer, or the whole object, so a stop normally fires only once.
 */
using UnityEngine;

public class ConstructorStopAnotherBridge : MonoBehaviour
{
    void Start()
    {

    }


    void Update()
    {

    }

    /// <summary>
    /// The same stop zone as ConstructorReach_NextBridge, writing to Level8Manager. movingTowardsNext
    /// 1 or 2 selects the second-pillar or last-stop field, and 11 or 22 mark this stop and the back
    /// stop.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("BackStop"))
        {
            // Deactivating first still lets the following static writes finish in this same call.
            // The back stop then clears both the reverse motion and the reverse tyre flag.
            gameObject.SetActive(false);
            Level8Manager.constructorReach = 22;
            Forward.backHit = 1;
            Forward.bridgeConstBkwd = 0;
            TyreRotate.tyreBackward = 0;
        }
        else if (other.gameObject.CompareTag("Constructor"))
        {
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
            // Requires a BoxCollider, MeshRenderer and Animator on this object. A missing
            // component makes GetComponent return null and the assignment throw.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = false;
            // Forward.hit = 1 halts the forward translation in Forward.Update, and tyreForward = 0
            // clears the forward tyre flag.
            Forward.hit = 1;
            TyreRotate.tyreForward = 0;
        }
        else if (other.gameObject.name == "rodassemblyHead")
        {

            if (Level8Manager.movingTowardsNext == 1)
            {

                // Logs the second-point arrival to the console.
                print("rodAssemblySecondPoint 11");
                Level8Manager.rodAssemblySecondPoint = 11;
                ParentChild.assemblyReach = 1;
            }
            else if (Level8Manager.movingTowardsNext == 2)
            {
                // Leg 2 writes 11 for the rod head versus 12 for the constructor, and it skips
                // setting ParentChild.assemblyReach.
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
            // Clears HyrulicDown.down and sets its hit flag once the press reaches this zone.
            HyrulicDown.down = 0;
            HyrulicDown.hit = 1;
        }
        else if (other.gameObject.CompareTag("ConstructorBridge"))
        {
            // Unlike the other branches, this one deactivates the whole object instead of only
            // hiding parts of it.
            gameObject.SetActive(false);
            Level8Manager.correctBridgeOn = 11;
        }
    }
}
