/*
 * When a Constructor-tagged object enters, this trigger freezes it and marks
 * GameManger.Lvl1COnstReachTop.
 */
using UnityEngine;

public class ConstStopL1 : MonoBehaviour
{
	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Constructor") {
			print ("111111");
			// Kinematic stops physics from moving the constructor any further.
			col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			Destroy(GetComponent<Rigidbody>());
			GetComponent<BoxCollider>().enabled = false;
			GameManger.Lvl1COnstReachTop = 1;
		}
	}
}
