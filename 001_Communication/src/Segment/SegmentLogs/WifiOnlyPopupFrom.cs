namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// What showed the Wi-Fi only popup.
    /// </summary>
    public enum WifiOnlyPopupFrom
    {
        Audioplayer,
        Launch,
        Playing_Notify
    }
}
