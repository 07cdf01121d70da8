/*
 * Trial access results; only HasAccess is 0, and the six refusal states follow as 1 to 6.
 */
namespace Communication.Galaxie
{
    public enum TrialAccessStatus
    {
        HasAccess = 0,
        IncompatibleSubscriptionPlan,
        NotOfferedByOperator,
        HasStarted,
        HasEnded,
        HasBeenCanceledByUser,
        HasBeenInPreviousSubscription
    }
}
