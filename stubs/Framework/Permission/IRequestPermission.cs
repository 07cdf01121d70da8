// Stands in for the maker's framework permission contract (Stingray.UI.Permission): asks the platform for a runtime
// permission. The platform side (Android stand-in) implements it.
using System;

namespace Stingray.UI.Permission
{
	public enum PermissionType
	{
		Camera,
		RecordAudio,
	}

	public interface IRequestPermission : IDisposable
	{
		bool HasPermission(PermissionType permission);

		/// <summary>Asks for the permission; <paramref name="onGranted"/> runs once it is granted.</summary>
		void AskForPermission(PermissionType permission, Action onGranted);
	}
}
