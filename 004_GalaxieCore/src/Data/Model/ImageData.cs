/*
 * Associates an image URI with the data option identifying which image variant it is. The Uri
 * setter compares with Equals, so an equal URI in a new instance raises no notification.
 */
using Communication.Galaxie;
using System;
using System.Runtime.CompilerServices;

namespace Galaxie.Core.Data.Model
{
    public class ImageData : DataModelExtension
    {
        private DataOption id;
        public DataOption Id
        {
            get => id;
            set
            {
                if (value == id) { return; }
                id = value;
                NotifyPropertyChanged();
            }
        }

        private Uri uri;
        public Uri Uri 
        { 
            get => uri;
            set
            {
                if (Equals(value, uri)) { return; }
                uri = value;
                NotifyPropertyChanged();
            }
        }
    }
}
