// Stands in for the Daydream controller that the Google VR SDK reads: the host sets its state.
public static class GvrController {
    public static bool IsConnected { get; set; }

    public static bool IsLeftHanded { get; set; }

    public static bool AppButtonDown { get; set; }
}
