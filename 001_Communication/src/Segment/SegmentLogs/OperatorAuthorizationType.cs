namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// How an operator authorization was made.
    /// </summary>
    public enum OperatorAuthorizationType
    {
        Auto,
        GracePeriod,
        PairingCode,
        PairingCodeWithoutProximity,
        Preauthorized,
        Watermark
    }
}
