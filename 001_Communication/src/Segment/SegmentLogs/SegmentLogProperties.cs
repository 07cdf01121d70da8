/*
 * Defines the typed name/value pairs that analytics events and identities carry. A generic base
 * stores the name and value and prints them as name=value. Each concrete subclass fixes the value
 * type to string, int, double, bool or a list of strings, so callers can tell the type of a
 * property from its class. Only the list form changes how it is printed.
 */
using System.Collections.Generic;

namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// A property of an analytics event or identity, by name, holding a value of type T.
    /// </summary>
    public abstract class SegmentLogProperty<T> : ISegmentLogProperty
    {
        /// <summary>
        /// The name and value are set once here, and both properties are read-only afterwards.
        /// </summary>
        protected SegmentLogProperty(string name, T value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public T Value { get; }

        public override string ToString()
        {
            // An int property named launches with value 3 prints as launches=3. A bool prints as
            // True or False, and a null string value prints as just the name followed by =.
            return Name + "=" + Value;
        }
    }

    public class SegmentLogStringProperty : SegmentLogProperty<string>
    {
        public SegmentLogStringProperty(string name, string value) : base(name, value)
        {
        }
    }

    public class SegmentLogIntProperty : SegmentLogProperty<int>
    {
        public SegmentLogIntProperty(string name, int value) : base(name, value)
        {
        }
    }

    public class SegmentLogDoubleProperty : SegmentLogProperty<double>
    {
        public SegmentLogDoubleProperty(string name, double value) : base(name, value)
        {
        }
    }

    public class SegmentLogBooleanProperty : SegmentLogProperty<bool>
    {
        public SegmentLogBooleanProperty(string name, bool value) : base(name, value)
        {
        }
    }

    public class SegmentLogStringArrayProperty : SegmentLogProperty<IList<string>>
    {
        public SegmentLogStringArrayProperty(string name, IList<string> value) : base(name, value)
        {
        }

        /// <summary>
        /// Without this override, the list would print as its collection type name instead of its
        /// contents.
        /// </summary>
        public override string ToString()
        {
            // A null list is swapped for an empty one before joining, so it prints as name=[]
            // instead of failing. Items are joined with commas and no spaces.
            return Name + "=[" + string.Join(",", Value ?? new List<string>()) + "]";
        }
    }
}
