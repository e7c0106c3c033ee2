// Stands in for the phone's Android side, where a video link pushed to the phone from outside arrives.
// It answers a request with the pending link as a platform message, sent to an object's method by name.
using UnityEngine;

public static class AndroidPlatform {
    private static string pendingLink;

    public static void PushLink(string link) {
        pendingLink = link;
    }

    public static void RequestOutsideChain(string gameObjectName, string methodName) {
        if (pendingLink == null) {
            return;
        }
        string link = pendingLink;
        pendingLink = null;
        GameObject.Find(gameObjectName).SendMessage(methodName, link);
    }
}
