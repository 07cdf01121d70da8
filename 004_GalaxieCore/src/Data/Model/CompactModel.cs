using System.ComponentModel;
using Stingray.UI.Threading;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A small view model over one data model (an artist, a track...); the changes of the data
    /// model are passed on as its own, so a cell bound to it follows the data.
    /// </summary>
    public abstract class CompactModel : GalaxieModel
    {
        private DataModelExtension dataModelExtension;

        protected CompactModel(IUIThreadQueue uiThread) : base(uiThread)
        {
        }

        public DataModelExtension DataModelExtension
        {
            get => dataModelExtension;
            set
            {
                if (ReferenceEquals(value, dataModelExtension)) { return; }
                if (dataModelExtension != null)
                    dataModelExtension.PropertyChanged -= OnDataModelPropertyChanged;
                dataModelExtension = value;
                if (dataModelExtension != null)
                    dataModelExtension.PropertyChanged += OnDataModelPropertyChanged;
                NotifyPropertyChanged(nameof(DataModelExtension));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DataModelExtension = null;
            base.Dispose(disposing);
        }

        private void OnDataModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }
    }
}
