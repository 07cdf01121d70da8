/*
 * Builds the Segment event for a completed operator authorization. It records the authorization
 * type, converted to upper underscore form by SegmentUtils.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOperatorAuthorizationCompleted : SegmentLog
    {
        private const string EVENT_NAME = "Operator Authorization Completed";
        private const string PROPERTY_AUTHORIZATION_TYPE = "authorization_type";

        public LogOperatorAuthorizationCompleted(OperatorAuthorizationType authorizationType)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AUTHORIZATION_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(authorizationType.ToString())));
        }
    }
}
