using System;
using UnityEngine;
using VRPlayer.GUIs;
using VRPlayer.Scenes;
using Xunit;

public class LockTests : SceneTest {
    private readonly Transform head;
    private readonly UnLockController unLockController;

    public LockTests() {
        head = Load<VideoPlayScene>("VideoPlay").UsedCamera.transform;
        unLockController = UnityEngine.Object.FindObjectOfType<UnLockController>();
        Engine.RunFrame(0.05f);
    }

    private void TurnHead(double degrees) {
        head.forward = new Vector3((float)Math.Sin(degrees * Math.PI / 180), 0, (float)Math.Cos(degrees * Math.PI / 180));
        Engine.RunFrame(0.05f);
    }

    [Fact]
    public void InLockModeTheHintShowsFrom30DegreesAndItUnlocksAt45() {
        TurnHead(10);
        UnityEngine.Object.FindObjectOfType<LockButton>().Lock();
        TurnHead(45);
        Assert.True(unLockController.unlockHint.activeSelf);
        TurnHead(25);
        Assert.False(unLockController.unlockHint.activeSelf);
        Assert.False(Sent("unity_unlock_mode"));
        TurnHead(60);
        Assert.True(Sent("unity_unlock_mode"));
        Assert.False(unLockController.unlockHint.activeSelf);
        Assert.False(unLockController.IsLockMode);
    }

    [Fact]
    public void OutOfLockModeTurningTheHeadDoesNothing() {
        TurnHead(90);
        Assert.False(unLockController.unlockHint.activeSelf);
        Assert.False(Sent("unity_unlock_mode"));
    }
}
