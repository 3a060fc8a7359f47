using UnityEngine;

public class Enter2 : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Any collider that enters sets the camera mode to 2, with no tag check.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
       print("false");
            GameManger.changeCamera = 2;
    }
}
