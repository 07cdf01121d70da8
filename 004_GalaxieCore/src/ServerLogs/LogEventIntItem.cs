/*
 * A log item that pairs a property name with an int, and returns that same boxed value as both the
 * short and the full value.
 */
namespace Galaxie.Core.ServerLogs
{
    public class LogEventIntItem : ILogEventItem
    {
        readonly int value;

        public string Name { get; }

        public object ShortValueObject => value;
        public object ValueObject => value;

        public LogEventIntItem(string propertyName, int propertyValue)
        {
            Name = propertyName;
            value = propertyValue;
        }

    }
}
