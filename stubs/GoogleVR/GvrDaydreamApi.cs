// Stands in for the Google VR SDK's Daydream API: records that it was created and that VR Home was launched.
using UnityEngine;

public class GvrDaydreamApi {
    public static bool IsCreated { get; private set; }

    public static int VrHomeLaunches { get; private set; }

    public static void Create() {
        IsCreated = true;
    }

    public static void LaunchVrHome() {
        VrHomeLaunches++;
        Debug.Log("Daydream: VR Home launched");
    }
}
