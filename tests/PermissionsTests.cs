using UnityEngine;
using VRPlayer.Scenes;
using Xunit;

public class PermissionsTests : SceneTest {
    private const string Storage = "android.permission.READ_EXTERNAL_STORAGE";
    private const string PhoneState = "android.permission.READ_PHONE_STATE";

    private static PermissionsScene Start() {
        PermissionsScene scene = Load<PermissionsScene>("Permissions");
        Engine.RunFrame(0.05f);
        return scene;
    }

    [Fact]
    public void AFirstLaunchAsksForEachPermissionInTurnThenLoadsTheLoadingScene() {
        PermissionsScene scene = Start();
        Assert.True(scene.permissionButton.activeSelf);
        Assert.Equal("Next", scene.permissionNext.text);
        Assert.Equal("Allow MoonPlayer to read your storage, to find your videos.", scene.permissionHint.text);
        scene.RequestPermissions();
        Assert.Equal("Allow MoonPlayer to read the phone state.", scene.permissionHint.text);
        Assert.False(PlayerPrefs.HasKey("PERMISSION_CHECK"));
        scene.RequestPermissions();
        Engine.RunFrame(0.05f);
        Assert.True(PlayerPrefs.HasKey("PERMISSION_CHECK"));
        Assert.Equal("Loading", Engine.SceneName);
    }

    [Fact]
    public void APermissionTheUserDeniesShowsItsHintAndTheSceneStays() {
        GvrPermissionsRequester.Instance.UserDenies.Add(Storage);
        PermissionsScene scene = Start();
        scene.RequestPermissions();
        Assert.Equal("Storage permission denied: MoonPlayer cannot find your videos.", scene.permissionHint.text);
        GvrPermissionsRequester.Instance.UserDenies.Clear();
        GvrPermissionsRequester.Instance.UserDenies.Add(PhoneState);
        scene = Start();
        scene.RequestPermissions();
        scene.RequestPermissions();
        Engine.RunFrame(0.05f);
        Assert.Equal("Phone state permission denied: MoonPlayer cannot go on.", scene.permissionHint.text);
        Assert.Equal("Permissions", Engine.SceneName);
    }

    [Fact]
    public void ALaterLaunchGoesStraightToTheLoadingScene() {
        PlayerPrefs.SetString("PERMISSION_CHECK", "PERMISSION_CHECK");
        Start();
        Engine.RunFrame(0.05f);
        Assert.Equal("Loading", Engine.SceneName);
    }

    [Fact]
    public void ADeviceWithNoPermissionRequesterShowsTheError() {
        GvrPermissionsRequester.Instance = null;
        Assert.Equal("Permissions cannot be requested on this device.", Start().permissionHint.text);
    }

    [Fact]
    public void AChinesePhoneGetsTheChineseStrings() {
        Application.systemLanguage = SystemLanguage.ChineseSimplified;
        PermissionsScene scene = Start();
        Assert.Equal("下一步", scene.permissionNext.text);
        Assert.Equal("请允许月亮播放器读取存储，以找到您的视频。", scene.permissionHint.text);
    }
}
