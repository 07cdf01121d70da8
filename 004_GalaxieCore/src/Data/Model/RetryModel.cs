/*
 * A load model that records an error's detail string and switches Status to Error; Retry does
 * nothing unless overridden.
 */
using Communication.Galaxie.Model;
using Stingray.UI.Threading;

namespace Galaxie.Core.Data.Model;

public abstract class RetryModel : LoadModel, IRetryModel, ILoadModel, System.ComponentModel.INotifyPropertyChanged
{
	public string? LastErrorDetails { get; private set; }

	protected RetryModel(IUIThreadQueue uiThread)
		: base(uiThread)
	{
	}

	public virtual void Retry()
	{
	}

	public void SetErrorStatus(Error? error)
	{
		// Set before Status changes, so code reacting to Error can read it; a null error,
		// LogErrorInfo or detail string leaves null.
		LastErrorDetails = error?.LogErrorInfo?.GetErrorDetailString();
		base.Status = LoadingStatus.Error;
	}
}
