/*
 * Represents one entry of a paginated list, pairing a data model with its data type, id, start
 * time and tune event detail id. Every public property has an internal setter that notifies only
 * on change, while the internal HistoryItem raises no notification.
 */
using System;
using System.Runtime.CompilerServices;
using Communication.Galaxie;
using Communication.Galaxie.Model;

namespace Galaxie.Core.Data.Model
{
    public class PaginatedListItem : DataModelExtension
    {
        /// <summary>
        /// Internal history reference; unlike the properties below, setting it raises no change
        /// notification.
        /// </summary>
        internal HistoryItem HistoryItem { get; set; }

        private DataModelExtension data;
        public DataModelExtension Data
        {
            get => data;
            internal set
            {
                // Static Equals handles null on either side and otherwise uses the data object's
                // own equality.
                if (Equals(value, data)) { return; }
                data = value;
                NotifyPropertyChanged();
            }
        }

        private DataType dataType;
        public DataType DataType
        {
            get => dataType;
            internal set
            {
                if (value == dataType) { return; }
                dataType = value;
                NotifyPropertyChanged();
            }
        }

        private string id;
        public string Id
        {
            get => id;
            internal set
            {
                if (value == id) { return; }
                id = value;
                NotifyPropertyChanged();
            }
        }

        private DateTime startTime;
        public DateTime StartTime
        {
            get => startTime;
            internal set
            {
                // DateTime equality compares ticks only, so values that differ only in Kind count
                // as equal and raise no notification.
                if (value.Equals(startTime)) { return; }
                startTime = value;
                NotifyPropertyChanged();
            }
        }

        private string tuneEventDetailId;
        public string TuneEventDetailId
        {
            get => tuneEventDetailId;
            internal set
            {
                if (value == tuneEventDetailId) { return; }
                tuneEventDetailId = value;
                NotifyPropertyChanged();
            }
        }
    }
}
