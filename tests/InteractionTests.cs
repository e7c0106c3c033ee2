using UnityEngine;
using VRPlayer.DataModels;
using VRPlayer.MedaiPlayer;
using VRPlayer.Scenes;
using VRPlayer.Utils;
using VRStandardAssets.Utils;
using Xunit;

public class InteractionTests : SceneTest {
    [Fact]
    public void TheSettingAtZeroKeepsGazeEvenWithAController() {
        PlayerPrefs.SetInt("SETTING_INTERACTION", 0);
        GvrController.IsConnected = true;
        NoviceHelpScene scene = Load<NoviceHelpScene>("NoviceHelp");
        Engine.Run(0.5f);
        Assert.False(HandleController.Instance.IsUseHandle);
        Assert.Same(scene.UsedCamera, scene.UsedVREyeRaycaster.gameObject);
        Assert.False(Sent("unity_handshank_connected"));
    }

    [Fact]
    public void ConnectingAndDisconnectingTheControllerSwapsTheInput() {
        NoviceHelpScene scene = Load<NoviceHelpScene>("NoviceHelp");
        Engine.Run(0.5f);
        VREyeRaycaster gaze = scene.UsedVREyeRaycaster;
        GameObject reticle = scene.UsedCamera.transform.Find("VRCameraUI(Clone)/GUIReticle").gameObject;
        GvrController.IsConnected = true;
        Engine.RunFrame(0.05f);
        Assert.True(HandleController.Instance.IsUseHandle);
        Assert.Equal("Laser", scene.UsedVREyeRaycaster.name);
        Assert.False(reticle.activeSelf);
        Assert.False(gaze.enabled);
        Assert.True(Sent("unity_handshank_connected"));
        UmengAnalytics.Events.Clear();
        Engine.Pause(true);
        Engine.Pause(false);
        Engine.RunFrame(0.05f);
        Assert.True(Sent("unity_handshank_connected"));
        GvrController.IsConnected = false;
        Engine.RunFrame(0.05f);
        Assert.Same(gaze, scene.UsedVREyeRaycaster);
        Assert.True(reticle.activeSelf);
        Assert.True(gaze.enabled);
    }

    [Fact]
    public void TheBackKeysLaunchVrHomeAndQuit() {
        Load<NoviceHelpScene>("NoviceHelp");
        int launches = GvrDaydreamApi.VrHomeLaunches;
        GvrController.AppButtonDown = true;
        Engine.RunFrame(0.05f);
        GvrController.AppButtonDown = false;
        Assert.Equal(launches + 1, GvrDaydreamApi.VrHomeLaunches);
        Assert.False(Application.QuitCalled);
        Input.PressKey(KeyCode.Escape);
        Engine.RunFrame(0.05f);
        Assert.True(Application.QuitCalled);
    }

    [Fact]
    public void LoadMenuSceneRestoresTheRenderTypeAndFadesOutToTheMainMenu() {
        VideoPlayScene scene = Load<VideoPlayScene>("VideoPlay");
        VideoPlayController controller = GameObject.FindWithTag("VideoController").GetComponent<VideoPlayController>();
        controller.CurrentVideo = new BaseVideoMedia { RenderType = 1, BestPlayModeRenderType = 2 };
        VideoSourceManager.Instance.VideoPlayController = controller;
        Engine.Run(1.5f);
        scene.LoadMenuScene();
        Assert.Equal(2, controller.CurrentVideo.RenderType);
        Assert.Null(controller.CurrentVideo.BestPlayModeRenderType);
        Engine.Run(0.9f);
        Assert.Equal("VideoPlay", Engine.SceneName);
        Engine.Run(0.2f);
        Assert.Equal(1f, scene.UsedCameraFade.m_FadeImage.color.a);
        Assert.Equal("MainMenu", Engine.SceneName);
    }
}
