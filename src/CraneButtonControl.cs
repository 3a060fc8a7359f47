using UnityEngine;

public class CraneButtonControl : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// RotateCraneBody.Cylinder is 2 for this press and 1 for the right press. Releasing resets it
    /// to 0, so rotation lasts only while the button is held.
    /// </summary>
    public void OnPointerDown()
    {
        RotateCraneBody.Cylinder = 2;
    }

    public void OnPointerDownRight()
    {
        RotateCraneBody.Cylinder = 1;
    }

    public void OnPointerUp()
    {
        RotateCraneBody.Cylinder = 0;
    }
}
