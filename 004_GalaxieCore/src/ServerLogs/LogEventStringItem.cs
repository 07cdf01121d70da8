/*
 * A log item that pairs a property name with a string. It keeps the full text, plus a short copy
 * capped at 100 characters for compact logging.
 */
namespace Galaxie.Core.ServerLogs
{
    public class LogEventStringItem : ILogEventItem
    {
        public string Name { get; }

        public object ShortValueObject { get; }
        public object ValueObject { get; }

        public LogEventStringItem(string propertyName, string propertyValue)
        {
            Name = propertyName;
            ValueObject = propertyValue;
            // Null stays null, and strings of up to 100 characters are kept as they are. A
            // 250-character value keeps all 250 in ValueObject but only its first 100 in
            // ShortValueObject.
            ShortValueObject = propertyValue == null ? (object)propertyValue : (propertyValue.Length <= 100 ? (object)propertyValue : propertyValue.Substring(0, 100));
        }
        /// <summary>
        /// Creates an item with no name, where only the value is logged.
        /// </summary>
        public LogEventStringItem(string propertyValue)
        {
            Name = null;
            ValueObject = propertyValue;
            ShortValueObject = propertyValue == null ? (object)propertyValue : (propertyValue.Length <= 100 ? (object)propertyValue : propertyValue.Substring(0, 100));
        }
    }
}
