/*
 * Shared constants: date and time format patterns, a logging channel name, counts of next and
 * previous items, and the Unix epoch as a DateTime.
 */
using System;

namespace Communication.Galaxie
{
    public static class CommunicationConstants
    {
        public const string DATE_TO_STRING_ISO_FORMATTER = "yyyy-MM-dd";

        public const string DATETIME_TO_STRING_ISO_FORMATTER = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// The "zzz" specifier appends the UTC offset, for example +02:00.
        /// </summary>
        public const string DATETIMEUTC_TO_STRING_ISO_FORMATTER = "yyyy-MM-ddTHH:mm:sszzz";

        public const string LOGGING_CHANNEL = "galaxie_communication";

        public const int NBR_NEXT_ITEMS = 3;

        public const int NBR_PREVIOUS_ITEMS = 1;

        public static readonly DateTime EPOCH_TIME_ZERO = new DateTime(1970, 1, 1);
    }
}
