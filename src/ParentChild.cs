using UnityEngine;

/// <summary>
/// The rod assembly under the bridge constructor. It moves forward while rodAssemblyFrwd is 1 until
/// a stop zone sets assemblyReach, and back while rodAssemblyBckwd is 1. assemblyDowntoPillar lowers
/// it onto the pillar and leaves it there, off the constructor; assemblyUptoConstructor raises it
/// back under the constructor. Each of these two ends by itself 2 s after it starts.
/// </summary>
public class ParentChild : MonoBehaviour
{
    public static int rodAssemblyFrwd;
    public static int rodAssemblyBckwd;
    public static int assemblyReach;
    public static int assemblyDowntoPillar;
    public static int assemblyUptoConstructor;
    Transform constructor;

    void Start()
    {
        rodAssemblyFrwd = 0;
        rodAssemblyBckwd = 0;
        assemblyReach = 0;
        assemblyDowntoPillar = 0;
        assemblyUptoConstructor = 0;
        constructor = transform.parent;
    }

    void Update()
    {
        if (rodAssemblyFrwd == 1 && assemblyReach == 0)
        {
            transform.Translate(0, 0, Time.deltaTime * 4);
        }
        if (rodAssemblyBckwd == 1)
        {
            transform.Translate(0, 0, Time.deltaTime * -4);
        }
        if (assemblyDowntoPillar == 1)
        {
            transform.parent = null;
            transform.Translate(0, Time.deltaTime * -1, 0);
            Invoke("DownOff", 2f);
        }
        if (assemblyUptoConstructor == 1)
        {
            transform.parent = constructor;
            transform.Translate(0, Time.deltaTime * 1, 0);
            Invoke("UpOff", 2f);
        }
    }
    void DownOff()
    {
        assemblyDowntoPillar = 0;
    }
    void UpOff()
    {
        assemblyUptoConstructor = 0;
    }
}
