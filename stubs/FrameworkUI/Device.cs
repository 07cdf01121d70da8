// Stands in for the maker's device helpers (Stingray.UI.Device, Stingray.UI.Rotation, Stingray.UI.Gesture): the kind
// of device and platform (set once by the host at start), screen configuration and rotation, touch gestures.
using System;
using System.Collections.Generic;
using System.Linq;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;

namespace Stingray.UI.Device
{
	/// <summary>What the app runs on; the host calls InitIsTablet and InitPlatform at start.</summary>
	public static class DeviceUtils
	{
		public static bool IsTablet { get; private set; }
		public static Platform Platform { get; private set; } = Platform.Android;

		public static void InitIsTablet(bool isTablet) => IsTablet = isTablet;

		public static void InitPlatform(Platform platform) => Platform = platform;

		/// <summary>The value for the current platform (windows falls back to android's).</summary>
		public static T OnPlatform<T>(Func<T> ios, Func<T> android, Func<T> windows = null)
		{
			switch (Platform)
			{
				case Platform.iOS:
					return ios();
				case Platform.Windows when windows != null:
					return windows();
				default:
					return android();
			}
		}

		/// <summary>Runs the action for the current platform (callers name them ios/android or iOSBody/androidBody).</summary>
		public static void OnPlatform(Action ios = null, Action android = null, Action windows = null, Action iOSBody = null, Action androidBody = null)
		{
			ios ??= iOSBody;
			android ??= androidBody;
			switch (Platform)
			{
				case Platform.iOS:
					ios?.Invoke();
					break;
				case Platform.Windows when windows != null:
					windows();
					break;
				default:
					android?.Invoke();
					break;
			}
		}
	}

	/// <summary>A stable identifier of the device.</summary>
	public interface IDeviceId
	{
		string GetId();
	}
}

namespace Stingray.UI.Rotation
{
	using Stingray.UI.Device;

	/// <summary>Screen size and orientation.</summary>
	public class DeviceConfig
	{
		public int ScreenWidth { get; set; }
		public int ScreenHeight { get; set; }
		public DeviceOrientation Orientation { get; set; }
	}

	public class OnRotationEventArgs : EventArgs
	{
		public OnRotationEventArgs(DeviceConfig deviceConfig)
		{
			DeviceConfig = deviceConfig;
		}

		public DeviceConfig DeviceConfig { get; }
	}

	public interface IRotationService
	{
		DeviceConfig DeviceConfig { get; }
		DeviceOrientation SupportedOrientation { get; set; }
		bool AutoRotateEnabled { get; }
		event EventHandler<OnRotationEventArgs> OnRotation;
		event EventHandler<bool> OnAutoRotateToggle;
	}

	/// <summary>Keeps the screen configuration the host reports, and tells listeners when it turns.</summary>
	public class RotationService : IRotationService
	{
		public RotationService(int screenWidth = 1080, int screenHeight = 1920)
		{
			DeviceConfig = new DeviceConfig
			{
				ScreenWidth = screenWidth,
				ScreenHeight = screenHeight,
				Orientation = screenWidth > screenHeight ? DeviceOrientation.Landscape : DeviceOrientation.Portrait,
			};
		}

		public DeviceConfig DeviceConfig { get; private set; }
		public DeviceOrientation SupportedOrientation { get; set; } = DeviceOrientation.All;
		public bool AutoRotateEnabled { get; private set; } = true;
		public event EventHandler<OnRotationEventArgs> OnRotation;
		public event EventHandler<bool> OnAutoRotateToggle;

		/// <summary>The host reports a new screen size; listeners hear of it when the orientation changed.</summary>
		public void ScreenChanged(int screenWidth, int screenHeight)
		{
			var orientation = screenWidth > screenHeight ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
			if (SupportedOrientation != DeviceOrientation.All && orientation != SupportedOrientation)
				return;
			bool turned = orientation != DeviceConfig.Orientation;
			DeviceConfig = new DeviceConfig { ScreenWidth = screenWidth, ScreenHeight = screenHeight, Orientation = orientation };
			if (turned)
				OnRotation?.Invoke(this, new OnRotationEventArgs(DeviceConfig));
		}

		public void SetAutoRotate(bool enabled)
		{
			if (AutoRotateEnabled == enabled)
				return;
			AutoRotateEnabled = enabled;
			OnAutoRotateToggle?.Invoke(this, enabled);
		}
	}
}

namespace Stingray.UI.Gesture
{
	public class TouchEventArg : EventArgs
	{
		public TouchEventType Type { get; set; }
		public Point Position { get; set; }
		public Point Delta { get; set; }
		public bool IsInsideView { get; set; }
	}

	public interface IGestureRecognizer : IDisposable
	{
		bool Enabled { get; set; }
		IUIElement View { get; }
		event Action<TouchEventArg> OnTouch;
		event Action<float, float> OnFling;
		void SetView(IUIElement view);
	}

	/// <summary>Turns touches the host feeds in (Touch, Fling) into events for its view; the live ones (given a view, not disposed) are listed for the host.</summary>
	public class GestureRecognizer : IGestureRecognizer
	{
		private static readonly List<GestureRecognizer> live = new List<GestureRecognizer>();
		private Point last;

		public bool Enabled { get; set; } = true;
		public IUIElement View { get; private set; }
		public event Action<TouchEventArg> OnTouch;
		public event Action<float, float> OnFling;

		/// <summary>The recognizers that have a view and were not disposed.</summary>
		public static IReadOnlyList<GestureRecognizer> Live
		{
			get { lock (live) return live.ToList(); }
		}

		public void SetView(IUIElement view)
		{
			View = view;
			lock (live)
			{
				if (!live.Contains(this))
					live.Add(this);
			}
		}

		public void Touch(TouchEventType type, Point position)
		{
			if (!Enabled)
				return;
			var delta = last == null || type == TouchEventType.Down ? new Point(0, 0) : new Point(position.X - last.X, position.Y - last.Y);
			last = type == TouchEventType.Up || type == TouchEventType.Cancel ? null : position;
			bool inside = View == null || View.Frame.IsPointInside(position);
			OnTouch?.Invoke(new TouchEventArg { Type = type, Position = position, Delta = delta, IsInsideView = inside });
		}

		public void Fling(float velocityX, float velocityY)
		{
			if (Enabled)
				OnFling?.Invoke(velocityX, velocityY);
		}

		public void Dispose()
		{
			lock (live)
				live.Remove(this);
			OnTouch = null;
			OnFling = null;
			View = null;
		}
	}
}
