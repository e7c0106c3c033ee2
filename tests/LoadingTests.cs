using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.VR;
using VRPlayer.MedaiPlayer;
using VRPlayer.Scenes;
using Xunit;

public class LoadingTests : SceneTest {
    [Fact]
    public void AChinesePhoneShowsTheChinaTitle() {
        Application.systemLanguage = SystemLanguage.Chinese;
        LoadingScene scene = Load<LoadingScene>("Loading");
        Assert.True(scene.moonplayerChinaTitle.activeSelf);
        Assert.False(scene.moonplayerTitle.activeSelf);
    }

    [Theory]
    [InlineData("CylinderStyle", VideoBrowseStyle.CylinderStyle)]
    [InlineData("Sphere", VideoBrowseStyle.FlatStyle)]
    [InlineData("7", VideoBrowseStyle.FlatStyle)]
    public void TheSavedBrowseStyleIsTakenAndAnUnknownOneGivesFlat(string saved, VideoBrowseStyle style) {
        VideoSourceManager.Instance.VideoBrowseStyle = style == VideoBrowseStyle.FlatStyle ? VideoBrowseStyle.CylinderStyle : VideoBrowseStyle.FlatStyle;
        PlayerPrefs.SetString("BROWSE_STYLE_PREF_KEY", saved);
        PlayerPrefs.SetString("NOVICEING", "1");
        Load<LoadingScene>("Loading");
        Engine.RunFrame(0.05f);
        Assert.Equal(style, VideoSourceManager.Instance.VideoBrowseStyle);
        Assert.False(PlayerPrefs.HasKey("NOVICEING"));
    }

    [Fact]
    public void TheLaunchIsReportedToUmengAndUnityAnalytics() {
        VRSettings.loadedDeviceName = "daydream";
        SystemInfo.deviceModel = "Pixel 2";
        Analytics.Events.Clear();
        Load<LoadingScene>("Loading");
        Engine.RunFrame(0.05f);
        Assert.Equal("English", UmengAnalytics.Events.Find(e => e.Key == "unity_multi_language").Value["Daydream"]);
        Assert.True(Sent("unity_launch_vr"));
        Assert.Equal(VideoSourceManager.Instance.VideoBrowseStyle.ToString(), Analytics.Events.Find(e => e.Key == "browse_style").Value["style"]);
        IDictionary<string, object> login = Analytics.Events.Find(e => e.Key == "user_login").Value;
        Assert.Equal(new object[] { "daydream", "daydream", "Pixel 2" }, new[] { login["store"], login["sdk"], login["device"] });
    }

    [Fact]
    public void AfterOneAndAHalfSecondsItFadesOutToTheMainMenu() {
        LoadingScene scene = Load<LoadingScene>("Loading");
        Engine.Run(1.5f);
        Assert.Equal(0f, scene.UsedCameraFade.m_FadeImage.color.a);
        Engine.Run(0.9f);
        Assert.Equal("Loading", Engine.SceneName);
        Engine.Run(0.3f);
        Assert.Equal("MainMenu", Engine.SceneName);
    }
}
