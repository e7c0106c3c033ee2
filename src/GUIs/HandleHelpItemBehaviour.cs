namespace VRPlayer.GUIs {
    /// <summary>
    /// 手柄设在哪只手
    /// </summary>
    public enum HandleHelpItemBehaviour {
        Left,
        Right
    }
}
