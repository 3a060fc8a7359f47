using UnityEngine;
using UnityEngine.SceneManagement;
public class Level7StopPoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // Hides the parent object on first trigger contact by anything.
        this.gameObject.transform.parent.gameObject.SetActive(false);
    }
}
