/*
 * Trigger that turns off its own BoxCollider the first time a Player-tagged object enters, but
 * only when the saved Level is 1 or 2.
 */
using UnityEngine;

public class ColliderHit : MonoBehaviour
{
    void Start()
    {

    }


    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // On any other level the collider stays enabled, so the trigger keeps firing on later
            // entries.
            if (PlayerPrefs.GetInt("Level") == 2)
            {
                print("Dashhhhhhhhhhhhhhh");
                GetComponent<BoxCollider>().enabled = false;
            }
            else if (PlayerPrefs.GetInt("Level") == 1)
            {
                GetComponent<BoxCollider>().enabled = false;
            }
        }
    }
}
