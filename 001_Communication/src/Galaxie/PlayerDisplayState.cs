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
        Calibration = 4,
        Destroyed = 6,
        DisplayedWithAudioPlayer = 7,
        // The phone's full-screen player is the maximized state (the header's maximized status, the banner ad).
        FullScreen = Maximized,
        // The phone's full-screen audio player is the full-screen player state (what the player reads).
        FullScreenAudioPlayer = FullScreen,
        Hidden = 11,
        MAXIMIZED = Maximized,
        NoPlayer = 12,
        NormalMedia = 14,
        PICTURE_IN_APP = 18,
        // Other names of the states the player sets: Back and the view's maximize/minimize read the full-screen and
        // minimized states (MainActivity, BasePlayerView), the keyboard and the player layer the state without a player.
        // A tune opens the full player (PlayerView) or shows the mini player (BottomBarView, the now-playing cycle).
        PlayerView = FullScreen,
        BottomBarView = Minimized,
        Expanded = FullScreen,
        Collapsed = Minimized,
        OpenFullScreen = FullScreen,
        OpenDefault = Minimized,
        None = NoPlayer,
        Nothing = NoPlayer,
        // Nothing tuned yet (the player model's first show) is the state without a player that the navigation sets.
        Unknown = NoPlayer
    }
}
