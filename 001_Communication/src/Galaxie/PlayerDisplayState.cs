namespace Communication.Galaxie
{
    /// <summary>
    /// Values are implicit, starting at 0.
    /// </summary>
    public enum PlayerDisplayState
    {
        Invisible = 0,
        Minimized,
        Maximized,
        BottomBarView = 3,
        Calibration = 4,
        Collapsed = 5,
        Destroyed = 6,
        DisplayedWithAudioPlayer = 7,
        Expanded = 8,
        FullScreen = 9,
        // The phone's full-screen audio player is the full-screen player state (what the player reads).
        FullScreenAudioPlayer = FullScreen,
        Hidden = 11,
        MAXIMIZED = Maximized,
        NoPlayer = 12,
        None = 13,
        NormalMedia = 14,
        Nothing = 15,
        OpenDefault = 16,
        OpenFullScreen = 17,
        PICTURE_IN_APP = 18,
        PlayerView = 19,
        Unknown = 20
    }
}
