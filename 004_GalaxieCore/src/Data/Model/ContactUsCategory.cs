/*
 * Describes a storable contact-us category with display text. Its storage Id is the internal Key,
 * and a Text change is announced only when the new string differs.
 */
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class ContactUsCategory:DataModelExtension, IStorable
    {
        private string text;
        public string Text 
        { 
            get => text; 
            internal set
            {
                if (value == text) { return; }
                text = value;
                NotifyPropertyChanged();
            }
        }

        internal string Key { get; set; }
        string IStorable.Id => Key;
        StorableType IStorable.StorableType => StorableType.ContactUsCategory;
    }
}
