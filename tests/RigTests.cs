/*
 * Checks that scenes loaded through SceneTest.Load are joined to the VR camera rig, whose parts
 * appear as "(Clone)" objects, and that scripts refuse to start without their inspector
 * references. Each test gets a freshly reset engine from the SceneTest constructor, and parallel
 * runs are disabled, so static state never leaks between tests. Load runs one frame before
 * returning.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using VRPlayer.MedaiPlayer;
using VRPlayer.Scenes;
using VRStandardAssets.Utils;
using Xunit;

public class RigTests : SceneTest {
    [Fact]
    public void EverySceneIsJoinedToItsDaydreamRigAndFadesIn() {
        NoviceHelpScene scene = Load<NoviceHelpScene>("NoviceHelp");
        Transform camera = scene.UsedCamera.transform;
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Assert.Same(scene.UsedCameraHolder.transform.Find("Main Camera"), camera);
        Assert.NotNull(camera.Find("Ring Progress(Clone)/Next Page Arrow"));
        Assert.NotNull(scene.UsedCameraHolder.transform.Find("GvrControllerPointer(Clone)/Laser/Reticle"));
        Assert.NotNull(GameObject.Find("GvrViewerMain(Clone)").GetComponent<GvrViewer>());
        Assert.Same(camera.Find("VRCameraUI(Clone)/GUIReticle").gameObject.GetComponent<Image>(), camera.gameObject.GetComponent<Reticle>().Image);
        Image fadePanel = camera.Find("VRCameraUI(Clone)/FadePanel").gameObject.GetComponent<Image>();
        Assert.Same(fadePanel, scene.UsedCameraFade.m_FadeImage);
        Assert.True(GvrDaydreamApi.IsCreated);
        // After half a second the fade panel's alpha sits midway, between 0.4 and 0.6. After 0.6 s
        // more, 1.1 s in total, it must be 0.
        Engine.Run(0.5f);
        Assert.InRange(fadePanel.color.a, 0.4f, 0.6f);
        Engine.Run(0.6f);
        Assert.Equal(0f, fadePanel.color.a);
    }

    [Fact]
    public void OnlyTheLoadingSceneGoesWithoutTheGazeReticle() {
        Assert.Null(Load<LoadingScene>("Loading").UsedCamera.GetComponent<Reticle>());
        Assert.NotNull(Load<MainMenuScene>("MainMenu").UsedCamera.GetComponent<Reticle>());
    }

    [Fact]
    public void TheVideoPlaySceneHandsItsRigToTheVideoController() {
        Transform cameraUI = Load<VideoPlayScene>("VideoPlay").UsedCamera.transform.Find("VRCameraUI(Clone)");
        GameObject videoController = GameObject.FindWithTag("VideoController");
        VideoContainer videoContainer = videoController.GetComponent<VideoContainer>();
        Assert.Same(cameraUI.Find("GUIReticle").gameObject, videoController.GetComponent<VideoPlayController>().ReticleImage);
        Assert.Same(cameraUI.Find("HintPanel").gameObject.GetComponent<Text>(), videoContainer.repositionHintPanel);
        Assert.Same(GameObject.Find("GvrViewerMain(Clone)").GetComponent<GvrViewer>(), videoContainer.gvrViewer);
    }

    [Theory]
    [InlineData(typeof(PermissionsScene))]
    [InlineData(typeof(LoadingScene))]
    [InlineData(typeof(MainMenuScene))]
    [InlineData(typeof(UnLockController))]
    public void AScriptWhoseInspectorFieldsAreNotAttachedThrows(Type script) {
        GameObject root = new GameObject("Scene");
        // The object starts inactive, so adding the script does not wake it. The missing-reference
        // exception must come from SetActive(true).
        root.SetActive(false);
        root.AddComponent(script);
        Assert.Throws<MissingComponentException>(() => root.SetActive(true));
    }

    [Fact]
    public void TheStartReportsWhatTheSceneHidesAtBuildTime() {
        StringWriter log = new StringWriter();
        // Console output goes to a StringWriter so the report printed by Program.Main can be
        // searched.
        Console.SetOut(log);
        Program.Main(new[] { "MainMenu" });
        // Text.OnTextSet is static and the SceneTest constructor does not reset it, so it is
        // cleared here.
        Text.OnTextSet = null;
        Assert.Contains("Dialog hidden", log.ToString());
    }
}
