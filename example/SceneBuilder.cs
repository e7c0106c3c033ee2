/*
 * Builds each scene the engine loads by name: a root object carrying that scene's script, with
 * child objects assigned to the script's fields, some of them created hidden. An unrecognised name
 * yields a bare root with no script. Program prints the root's children as they show or hide, so
 * the hidden ones first appear as "hidden".
 */
using UnityEngine;
using UnityEngine.UI;
using VRPlayer.GUIs;
using VRPlayer.MedaiPlayer;
using VRPlayer.Scenes;

/// <summary>
/// The engine scenes' part: builds the root object of each scene with its scene script and the inspector
/// fields that the script checks for, then activates it, as Unity does when it loads the scene.
/// </summary>
public static class SceneBuilder {
    public static GameObject Build(string name) {
        GameObject root = new GameObject(name);
        // Building under an inactive root lets every field be assigned before SetActive(true)
        // below activates the scene scripts together.
        root.SetActive(false);
        switch (name) {
            case "Permissions":
                PermissionsScene permissions = root.AddComponent<PermissionsScene>();
                permissions.permissionHint = Child(root, "Hint", false).AddComponent<Text>();
                permissions.permissionButton = Child(root, "Button", false);
                // Next is active itself but stays hidden in the hierarchy until its parent Button
                // is shown.
                permissions.permissionNext = Child(permissions.permissionButton, "Next", true).AddComponent<Text>();
                break;
            case "Loading":
                LoadingScene loading = root.AddComponent<LoadingScene>();
                loading.moonplayerTitle = Child(root, "MoonPlayer title", true);
                loading.moonplayerChinaTitle = Child(root, "MoonPlayer China title", true);
                break;
            case "MainMenu":
                MainMenuScene mainMenu = root.AddComponent<MainMenuScene>();
                mainMenu.dialog = Child(root, "Dialog", false).AddComponent<Dialog>();
                mainMenu.cylinderListController = Child(root, "Video list", true).AddComponent<CylinderListController>();
                break;
            case "NoviceHelp":
                root.AddComponent<NoviceHelpScene>();
                break;
            case "VideoPlay":
                // The video controller is a top-level object, not a child of root, so it is not
                // among the root's children that Program reports.
                GameObject videoController = new GameObject("Video controller") { tag = "VideoController" };
                videoController.AddComponent<VideoContainer>();
                videoController.AddComponent<VideoPlayController>();
                root.AddComponent<VideoPlayScene>();
                UnLockController unLockController = root.AddComponent<UnLockController>();
                unLockController.unlockHint = Child(root, "Unlock hint", false);
                Child(root, "Lock button", true).AddComponent<LockButton>().unLockController = unLockController;
                break;
        }
        root.SetActive(true);
        return root;
    }

    /// <summary>
    /// Parents first and then sets the active state, so a child made inactive is hidden from the
    /// start under an active parent.
    /// </summary>
    private static GameObject Child(GameObject parent, string name, bool active) {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.SetActive(active);
        return child;
    }
}
