/*
 * Lower-level logger taking raw strings and property lists; its Initialize needs a key, proxy
 * address and debug flag, unlike the facade's argument-free Initialize.
 */
namespace Communication.Segment
{
    public interface ISegmentLoggerImp
    {
        string AppsFlyerId { get; }

        void Alias(string newID);
        void Flush();
        void Identify(string userID, System.Collections.Generic.List<ISegmentLogProperty> traits);
        void Initialize(string key, string proxyAddress, bool debugEnabled);
        void Reset();
        void Screen(string screenID, System.Collections.Generic.List<ISegmentLogProperty> properties);
        void Track(string eventName, System.Collections.Generic.List<ISegmentLogProperty> properties);
    }
}
