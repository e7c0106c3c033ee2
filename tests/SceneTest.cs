using UnityEngine;
using UnityEngine.SceneManagement;
using VRPlayer.MedaiPlayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new run of the engine stand-in on a phone as it is at the app's first launch,
/// and loads its scenes as the example builds them.
/// </summary>
public abstract class SceneTest {
    /// <summary>
    /// xUnit makes a new instance for each test, so every static the scenes touch is reset here.
    /// </summary>
    protected SceneTest() {
        Engine.Reset();
        Engine.OnLoadScene = name => SceneBuilder.Build(name);
        Application.systemLanguage = SystemLanguage.English;
        GvrController.IsConnected = false;
        GvrPermissionsRequester.Instance = new GvrPermissionsRequester();
        AndroidPlatform.PushLink(null);
        VideoSourceManager.Instance.OutsideChain = null;
        UmengAnalytics.Events.Clear();
    }

    protected static T Load<T>(string scene) where T : Component {
        SceneManager.LoadScene(scene);
        // One frame lets Awake and Start run before the lookup, which returns null if no T exists.
        Engine.RunFrame(0f);
        return Object.FindObjectOfType<T>();
    }

    protected static bool Sent(string umengEvent) {
        return UmengAnalytics.Events.Exists(e => e.Key == umengEvent);
    }
}
