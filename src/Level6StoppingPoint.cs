using UnityEngine;

using UnityEngine.SceneManagement;
public class Level6StoppingPoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // Any collider entering hides the parent, so this waypoint disappears on first contact.
        this.gameObject.transform.parent.gameObject.SetActive(false);
        
    }
}
