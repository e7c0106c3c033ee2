using UnityEngine;
using VRPlayer.MedaiPlayer;
using VRPlayer.Scenes;
using Xunit;

public class MainMenuTests : SceneTest {
    private const string Link = "http://localhost/pushed.mp4";

    [Fact]
    public void APushedLinkShowsTheDialogAfterTheFirstRequest() {
        AndroidPlatform.PushLink(Link);
        MainMenuScene scene = Load<MainMenuScene>("MainMenu");
        Engine.Run(1.9f);
        Assert.False(scene.dialog.gameObject.activeSelf);
        Engine.Run(0.3f);
        Assert.Equal(Link, VideoSourceManager.Instance.OutsideChain);
        Assert.True(scene.dialog.gameObject.activeSelf);
    }

    [Fact]
    public void WithNothingPushedTheDialogStaysHiddenAndThePlayControllerIsCleared() {
        VideoSourceManager.Instance.VideoPlayController = new GameObject("Player").AddComponent<VideoPlayController>();
        MainMenuScene scene = Load<MainMenuScene>("MainMenu");
        Engine.Run(6f);
        Assert.Null(VideoSourceManager.Instance.VideoPlayController);
        Assert.False(scene.dialog.gameObject.activeSelf);
    }

    [Fact]
    public void NothingIsAskedWhileTheSceneIsDisabled() {
        AndroidPlatform.PushLink(Link);
        MainMenuScene scene = Load<MainMenuScene>("MainMenu");
        Engine.RunFrame(0.05f);
        scene.enabled = false;
        Engine.Run(6f);
        Assert.Null(VideoSourceManager.Instance.OutsideChain);
        scene.enabled = true;
        Engine.Run(3f);
        Assert.Equal(Link, VideoSourceManager.Instance.OutsideChain);
    }
}
