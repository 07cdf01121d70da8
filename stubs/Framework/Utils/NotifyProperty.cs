// Stands in for the maker's framework NotifyProperty base (Stingray.UI.Utils): INotifyPropertyChanged plus the
// dispose pattern its subclasses override.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Stingray.UI.Utils
{
	public abstract class NotifyProperty : INotifyPropertyChanged, IDisposable
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>Stores the value and notifies when it differs from the field's; returns whether it changed.</summary>
		protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return false;
			field = value;
			NotifyPropertyChanged(propertyName);
			return true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Drops the PropertyChanged subscribers.</summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				PropertyChanged = null;
		}
	}
}
