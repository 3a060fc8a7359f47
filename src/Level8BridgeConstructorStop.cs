/*
 * Acts as a one-shot trigger marker for a bridge-building level. It reports what entered it by
 * setting static flags on Level8Manager and other scripts, then turns off its own collider and
 * renderer so it does not fire again. The object's tag or name chooses the branch. For the
 * constructor and rod assembly, Level8Manager.movingTowardsNext chooses which stage flag is
 * raised.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Level8BridgeConstructorStop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Constructor"))
        {

            
            // A value of 1 reports the second pillar and 2 the first bridge's last stop. Any other
            // value, such as 0, reports the first arrival.
            if (Level8Manager.movingTowardsNext == 1)
            {
                Level8Manager.constructorReachToSecondPillar = 1;
            }
            else if (Level8Manager.movingTowardsNext == 2)
            {
                Level8Manager.FirstBridgeLastStop = 1;
            }
            else
            {
                Level8Manager.constructorReach = 1;
            }
            // Turning off the collider stops later contacts from raising the flags again. Turning
            // off the renderer and animator hides the marker.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<MeshRenderer>().enabled = false;
            this.gameObject.GetComponent<Animator>().enabled = false;
            // Sets Forward.hit and clears TyreRotate.tyreForward at the moment the constructor
            // arrives.
            Forward.hit = 1;
            TyreRotate.tyreForward = 0;

        }
        else if (other.gameObject.name == "rodassemblyHead")
        {
            // Both branches set ParentChild.assemblyReach. Only the Level8Manager flag raised
            // depends on the stage.
            if (Level8Manager.movingTowardsNext == 1)
            {
                Level8Manager.rodAssemblySecondPoint = 1;
                ParentChild.assemblyReach = 1;
            }
            else
            {
                Level8Manager.rodAssemblyReach = 1;
                ParentChild.assemblyReach = 1;
            }
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<MeshRenderer>().enabled = false;
        }
        else if (other.gameObject.CompareTag("HydrulicDown"))
        {
            Level8Manager.HydrulicPressDone = 1;
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<MeshRenderer>().enabled = false;
            HyrulicDown.down = 0;
            HyrulicDown.hit = 1;
        }
        else if (other.gameObject.CompareTag("ConstructorBridge"))
        {
            // This branch turns off the whole object rather than just its collider and renderer.
            this.gameObject.SetActive(false);
            Level8Manager.correctBridgeOn = 1;
        }
    }
}
