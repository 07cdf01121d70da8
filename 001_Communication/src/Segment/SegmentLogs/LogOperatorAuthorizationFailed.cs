/*
 * Builds the Segment event for a failed operator authorization. It records the authorization type,
 * converted to upper underscore form, along with the failure reason, failure details and selected
 * operator id.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOperatorAuthorizationFailed : SegmentLog
    {
        private const string EVENT_NAME = "Operator Authorization Failed";
        private const string PROPERTY_AUTHORIZATION_TYPE = "authorization_type";
        private const string PROPERTY_FAILURE_REASON = "failure_reason";
        private const string PROPERTY_FAILURE_DETAILS = "failure_details";
        private const string PROPERTY_SELECTED_OPERATOR_ID = "selected_operator_id";

        public LogOperatorAuthorizationFailed(OperatorAuthorizationType authorizationType, string failureReason, string failureDetails, string operatorId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_AUTHORIZATION_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(authorizationType.ToString())));
            // Reason, details and operator id are passed through exactly as the caller gives them,
            // with no conversion.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FAILURE_REASON, failureReason));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_FAILURE_DETAILS, failureDetails));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SELECTED_OPERATOR_ID, operatorId));
        }
    }
}
