using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.VR;
using VRPlayer.Scenes;

/// <summary>
/// Starts the player on the engine stand-in: from the Permissions scene (or the scene named by the first
/// argument) over 15 s of simulated time, printing each scene loaded, what its objects show and what is sent out.
/// With "--link URL" a video link is pushed to the phone before the start.
/// </summary>
public static class Program {
    public static void Main(string[] args) {
        int link = Array.IndexOf(args, "--link");
        if (link >= 0 && link + 1 < args.Length) {
            AndroidPlatform.PushLink(args[link + 1]);
        }
        VRSettings.loadedDeviceName = "daydream";
        SystemInfo.deviceModel = "Pixel XL";
        GameObject scene = null;
        Dictionary<string, string> shown = new Dictionary<string, string>();
        Text.OnTextSet = text => Print(text.name + " shows \"" + text.text + "\"");
        Engine.OnLoadScene = name => {
            Console.WriteLine("== scene loaded: " + name);
            shown.Clear();
            scene = SceneBuilder.Build(name);
        };
        SceneManager.LoadScene(args.Length > 0 && link != 0 ? args[0] : "Permissions");
        Engine.RunFrame(0f);
        for (int frame = 1; frame <= 150 && !Application.QuitCalled; frame++) {
            Engine.RunFrame(0.1f);
            foreach (Transform item in scene.GetComponentsInChildren<Transform>(true)) {
                string state = item.gameObject.activeInHierarchy ? "shown" : "hidden";
                if (item != scene.transform && (!shown.ContainsKey(item.name) || shown[item.name] != state)) {
                    shown[item.name] = state;
                    Print(item.name + " " + state);
                }
            }
            PermissionsScene permissions = scene.GetComponent<PermissionsScene>();
            if (permissions != null && frame % 10 == 0) {
                Print("the user presses " + permissions.permissionNext.text);
                permissions.RequestPermissions();
            }
        }
    }

    private static void Print(string line) {
        Console.WriteLine(string.Format("{0,4:0.0}s  {1}", Time.time, line));
    }
}
