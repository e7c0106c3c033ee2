namespace VRPlayer.MedaiPlayer {
    public enum VideoBrowseStyle {
        FlatStyle,
        CylinderStyle
    }
}
