// Stands in for the maker's page framework (Stingray.UI.Controller, Stingray.UI.ViewModel, view holders in
// Stingray.UI.Widget): controllers own a model and a view holder, run their lifecycle, bind the model to the view, and
// are stacked by a navigation controller that puts the top page's view in its view container.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Stingray.UI.Behavior;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Stingray.UI.ViewModel
{
	/// <summary>Base of page models: property notification, a command guard and lifecycle hooks.</summary>
	public class Model : NotifyProperty
	{
		protected Model(IUIThreadQueue uiThread)
		{
			UIThreadQueue = uiThread;
			InstanceHolder = new InstanceHolder();
		}

		protected IUIThreadQueue UIThreadQueue { get; }
		protected InstanceHolder InstanceHolder { get; }
		public bool IsDisposed { get; private set; }

		/// <summary>False while a command runs; TryToExecuteCommand refuses a second one until it is reset.</summary>
		public bool EnableCommand { get; set; } = true;

		/// <summary>Starts a command if commands are enabled, and disables them until the UI thread is free again.</summary>
		protected bool TryToExecuteCommand()
		{
			if (!EnableCommand || IsDisposed)
				return false;
			EnableCommand = false;
			if (UIThreadQueue != null)
				UIThreadQueue.Post(ResetEnableCommandIfAlive);
			else
				ResetEnableCommand();
			return true;
		}

		private void ResetEnableCommandIfAlive()
		{
			if (!IsDisposed)
				ResetEnableCommand();
		}

		protected virtual void ResetEnableCommand()
		{
			EnableCommand = true;
		}

		/// <summary>Runs the action on the UI thread (after the delay, in ms).</summary>
		protected void UIThread(Action action, int delayMillis = 0)
		{
			if (UIThreadQueue == null)
				action();
			else if (delayMillis > 0)
				UIThreadQueue.PostDelayed(action, delayMillis);
			else
				UIThreadQueue.Call(action);
		}

		public virtual void OnCreate()
		{
		}

		public virtual void Resume()
		{
			ResetEnableCommand();
		}

		public virtual void ResumeTransitionComplete()
		{
		}

		public virtual void Pause()
		{
		}

		public virtual void PauseTransitionComplete()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (IsDisposed)
				return;
			IsDisposed = true;
			if (disposing)
				InstanceHolder.Dispose();
			base.Dispose(disposing);
		}
	}
}

namespace Stingray.UI.Widget
{
	/// <summary>Builds and holds a page's elements.</summary>
	public interface IViewHolder
	{
		/// <summary>Makes the page's elements and returns the root.</summary>
		IUIElement CreateView();
	}

	/// <summary>A view holder whose root is an absolute container; subclasses add their elements in CreateUIElements.</summary>
	public abstract class BaseView : IViewHolder, IDisposable
	{
		public IUIElementContainer View { get; private set; }

		public IUIElement CreateView()
		{
			if (View != null)
				return View;
			View = new UIElementAbsoluteContainer { WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.MatchParent, DebugName = GetType().Name };
			CreateUIElements();
			return View;
		}

		protected abstract void CreateUIElements();

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				View?.Dispose();
		}
	}

	/// <summary>A view with a loader above its content, shown by ChangeLoaderVisibility.</summary>
	public abstract class LoadView : BaseView
	{
		public IUIElementContainer LoadingContainer { get; protected set; }

		protected virtual ILoadingBehaviourStyle LoaderStyle => LoadingBehaviourStyle.Default;

		protected sealed override void CreateUIElements()
		{
			CreateViewContent();
			LoadingContainer ??= CreateLoadingContainer(LoaderStyle);
			LoadingContainer.Visibility = Visibility.Gone;
			View.AddChild(LoadingContainer);
		}

		protected abstract void CreateViewContent();

		public virtual void ChangeLoaderVisibility(bool visible)
		{
			if (LoadingContainer != null)
				LoadingContainer.Visibility = visible ? Visibility.Visible : Visibility.Gone;
		}

		/// <summary>A full-size container with a centred spinner, in the style's colours.</summary>
		public static IUIElementContainer CreateLoadingContainer(ILoadingBehaviourStyle style)
		{
			style ??= LoadingBehaviourStyle.Default;
			var container = new UIElementAbsoluteContainer
			{
				WidthMode = SizeMode.MatchParent,
				HeightMode = SizeMode.MatchParent,
				BackgroundColor = style.BackgroundColor,
				EnableClick = true,
				DebugName = "loading",
			};
			container.AddChild(new LoaderElement
			{
				Color = style.LoaderColor,
				HorizontalLayoutGravity = LayoutGravity.Center,
				VerticalLayoutGravity = LayoutGravity.Center,
			});
			return container;
		}
	}

	/// <summary>What a page puts in the header while it is on top.</summary>
	public class HeaderComponents
	{
		public string Title { get; set; }
		public IUIElement LeftNavigationItem { get; set; }
		public IUIElement RightNavigationItem { get; set; }
	}

	/// <summary>The header of the main layer: a back button on the left, a title, an element on the right.</summary>
	public class HeaderElement : UIElementStackContainer
	{
		private static ImageButtonElement backButton;

		private readonly TextElement titleElement = new TextElement { DebugName = "title" };
		private readonly UIElementStackContainer leftContainer = new UIElementStackContainer();
		private readonly UIElementStackContainer rightContainer = new UIElementStackContainer();

		/// <summary>The shared back button (created by the first header).</summary>
		public static ImageButtonElement BackButton => backButton ??= new ImageButtonElement { AccessibilityLabel = "Back" };

		public HeaderElement(string backImage, string backImagePressed)
		{
			Orientation = Orientation.Horizontal;
			BackButton.Image = backImage;
			BackButton.ImagePressed = backImagePressed;
		}

		public string Title => titleElement.Text;
		public IUIElement LeftElement { get; private set; }
		public IUIElement RightElement { get; private set; }

		public void CreateView()
		{
			if (ChildCount > 0)
				return;
			AddChild(leftContainer);
			AddChild(titleElement);
			AddChild(rightContainer);
		}

		public void SetTitle(string title, bool animated = true)
		{
			titleElement.Text = title;
		}

		public void SetLeftElement(IUIElement element)
		{
			LeftElement = element;
			leftContainer.RemoveAllChild();
			if (element != null)
				leftContainer.AddChild(element);
		}

		public void SetRightElement(IUIElement element)
		{
			RightElement = element;
			rightContainer.RemoveAllChild();
			if (element != null)
				rightContainer.AddChild(element);
		}
	}
}

namespace Stingray.UI.Controller
{
	public interface IController : IDisposable
	{
		string Title { get; }
		string PageID { get; set; }
		IUIElement View { get; }
		ControllerState State { get; }
		IStingrayNavigationController NavigationController { get; set; }
		void CreateView();
		void Resume();
		void ResumeTransitionComplete();
		void Pause();
		void PauseTransitionComplete();
		bool OnBackPressed();
	}

	public enum KeyboardAdjustMode
	{
		ADJUST = 0, ResizeHeight = 0,
		FITSYSTEMWINDOW = 1, BackwardCompatible = 1,
	}

	/// <summary>A page: a model, a view holder, behaviours, and the lifecycle that ties them.</summary>
	public abstract class Controller<TModel, TViewHolder> : IController, IHasHeaderComponents
		where TModel : class
		where TViewHolder : class, IViewHolder
	{
		private readonly List<IBehavior> behaviours = new List<IBehavior>();
		private Binding binding;

		protected Controller(TModel model, TViewHolder viewHolder)
		{
			InstanceHolder = new InstanceHolder();
			Model = model;
			ViewHolder = viewHolder;
			HeaderComponents = new HeaderComponents();
		}

		public TModel Model { get; }
		public TViewHolder ViewHolder { get; }
		protected InstanceHolder InstanceHolder { get; }
		public HeaderComponents HeaderComponents { get; }
		public virtual string Title => null;
		public string PageID { get; set; }
		public ControllerState State { get; private set; } = ControllerState.Created;
		public IStingrayNavigationController NavigationController { get; set; }
		public virtual KeyboardAdjustMode KeyboardAdjustMode => KeyboardAdjustMode.ADJUST;
		public IUIElement View { get; private set; }
		public IReadOnlyList<IBehavior> Behaviours => behaviours;
		public bool IsDisposed { get; private set; }

		protected void AddBehaviour(IBehavior behaviour)
		{
			behaviours.Add(behaviour);
		}

		/// <summary>Creates the model, the view, the header components and behaviours, then binds the model.</summary>
		public void CreateView()
		{
			if (View != null)
				return;
			(Model as ViewModel.Model)?.OnCreate();
			View = ViewHolder.CreateView();
			OnCreateView();
			SetupView();
			HeaderComponents.Title = Title;
			OnCreateHeaderComponents();
			OnCreateBehaviour();
			foreach (var behaviour in behaviours)
				behaviour.OnCreate();
			binding = new Binding();
			DoBinding(binding);
			foreach (var behaviour in behaviours)
				behaviour.DoBinding(binding);
			binding.BindingSource = Model;
		}

		protected virtual void OnCreateView()
		{
		}

		protected virtual void SetupView()
		{
		}

		protected virtual void OnCreateHeaderComponents()
		{
		}

		protected virtual void OnCreateBehaviour()
		{
		}

		protected virtual void DoBinding(Binding bindingView)
		{
		}

		public void Resume()
		{
			State = ControllerState.Resuming;
			(Model as ViewModel.Model)?.Resume();
			OnResume();
			foreach (var behaviour in behaviours)
				behaviour.Resume();
		}

		protected virtual void OnResume()
		{
		}

		public void ResumeTransitionComplete()
		{
			State = ControllerState.Current;
			(Model as ViewModel.Model)?.ResumeTransitionComplete();
			OnResumeTransitionCompleted();
			foreach (var behaviour in behaviours)
				behaviour.ResumeTransitionComplete();
		}

		protected virtual void OnResumeTransitionCompleted()
		{
		}

		public void Pause()
		{
			State = ControllerState.Pausing;
			(Model as ViewModel.Model)?.Pause();
			OnPause();
			foreach (var behaviour in behaviours)
				behaviour.Pause();
		}

		protected virtual void OnPause()
		{
		}

		public void PauseTransitionComplete()
		{
			State = ControllerState.Paused;
			(Model as ViewModel.Model)?.PauseTransitionComplete();
			OnPauseTransitionCompleted();
			foreach (var behaviour in behaviours)
				behaviour.PauseTransitionComplete();
		}

		protected virtual void OnPauseTransitionCompleted()
		{
		}

		/// <summary>True when the page handled the back key itself.</summary>
		public virtual bool OnBackPressed() => false;

		public void Dispose()
		{
			if (IsDisposed)
				return;
			Dispose(true);
			IsDisposed = true;
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
				return;
			State = ControllerState.Destroyed;
			binding?.Dispose();
			foreach (var behaviour in behaviours)
				(behaviour as IDisposable)?.Dispose();
			behaviours.Clear();
			(ViewHolder as IDisposable)?.Dispose();
			(Model as IDisposable)?.Dispose();
			InstanceHolder.Dispose();
		}
	}

	public class OnNavigationEventArgs : EventArgs
	{
		public IController FromController { get; set; }
		public IController ToController { get; set; }
		public TimeSpan FromControllerDisplayTime { get; set; }
	}

	public interface IStingrayNavigationController : IDisposable
	{
		IList<IController> Controllers { get; }
		IController TopController { get; }
		IUIElementContainer ViewContainer { get; set; }
		HeaderElement Header { get; set; }
		event EventHandler<OnNavigationEventArgs> OnNavigate;
		void Push(IController controller, bool animated = true);
		bool PushUnique(IController controller, bool animated = true, bool popToExisting = false);
		void PushLimitInstances(IController controller, int maxInstances, bool animated = true);
		void Insert(IController controller, int index);
		void SetRoot(IController controller, AnimationDirection direction = AnimationDirection.Slide);
		void Pop(bool animated = true);
		bool PopTo(Type controllerType, bool animated = true, bool inclusive = false);
		bool PopToSafe(Type controllerType, bool animated = true);
		bool PopToSafe(bool animated = true);
		void PopToRoot(bool animated = true);
		bool IsAlreadyInStack(Type controllerType);

		/// <summary>Back key: the top page first, then a pop. False when there was nothing to go back to.</summary>
		bool GoBack();
	}

	/// <summary>A stack of pages; the top page's view is the only child of the view container.</summary>
	public class StingrayNavigationController : IStingrayNavigationController
	{
		private readonly List<IController> controllers = new List<IController>();
		private DateTime topShownAt = DateTime.UtcNow;

		public IList<IController> Controllers => controllers;
		public IController TopController => controllers.LastOrDefault();
		public IUIElementContainer ViewContainer { get; set; }
		public HeaderElement Header { get; set; }
		public event EventHandler<OnNavigationEventArgs> OnNavigate;

		public void Push(IController controller, bool animated = true)
		{
			var from = TopController;
			Prepare(controller);
			controllers.Add(controller);
			Show(from, controller);
		}

		/// <summary>Pushes the page unless one of its type is already stacked (then pops back to it when asked).</summary>
		public bool PushUnique(IController controller, bool animated = true, bool popToExisting = false)
		{
			if (IsAlreadyInStack(controller.GetType()))
			{
				if (popToExisting)
					PopTo(controller.GetType(), animated);
				controller.Dispose();
				return false;
			}
			Push(controller, animated);
			return true;
		}

		/// <summary>Pushes the page after removing the oldest stacked pages of its type beyond the limit.</summary>
		public void PushLimitInstances(IController controller, int maxInstances, bool animated = true)
		{
			var same = controllers.Where(c => c.GetType() == controller.GetType()).ToList();
			while (same.Count >= Math.Max(maxInstances, 1))
			{
				var old = same[0];
				same.RemoveAt(0);
				bool wasTop = old == TopController;
				controllers.Remove(old);
				if (wasTop)
					Hide(old);
				old.Dispose();
			}
			Push(controller, animated);
		}

		public void Insert(IController controller, int index)
		{
			Prepare(controller);
			index = Math.Min(Math.Max(index, 0), controllers.Count);
			if (index == controllers.Count)
			{
				Push(controller, false);
				return;
			}
			controllers.Insert(index, controller);
		}

		public void SetRoot(IController controller, AnimationDirection direction = AnimationDirection.Slide)
		{
			var from = TopController;
			if (from != null)
				Hide(from);
			foreach (var old in controllers.ToList())
				old.Dispose();
			controllers.Clear();
			Prepare(controller);
			controllers.Add(controller);
			Show(null, controller, from);
		}

		public void Pop(bool animated = true)
		{
			if (controllers.Count == 0)
				return;
			var top = TopController;
			controllers.RemoveAt(controllers.Count - 1);
			Hide(top);
			top.Dispose();
			if (TopController != null)
				Show(null, TopController, top);
		}

		public bool PopTo(Type controllerType, bool animated = true, bool inclusive = false)
		{
			int index = controllers.FindLastIndex(c => controllerType.IsInstanceOfType(c));
			if (index < 0)
				return false;
			int keep = inclusive ? index : index + 1;
			if (keep >= controllers.Count)
				return true;
			var top = TopController;
			Hide(top);
			foreach (var removed in controllers.Skip(keep).ToList())
			{
				controllers.Remove(removed);
				removed.Dispose();
			}
			if (TopController != null)
				Show(null, TopController, top);
			return true;
		}

		public bool PopToSafe(Type controllerType, bool animated = true) => PopTo(controllerType, animated);

		/// <summary>Pops one page if there is one under it.</summary>
		public bool PopToSafe(bool animated = true)
		{
			if (controllers.Count < 2)
				return false;
			Pop(animated);
			return true;
		}

		public void PopToRoot(bool animated = true)
		{
			if (controllers.Count > 1)
				PopTo(controllers[0].GetType(), animated);
		}

		public bool IsAlreadyInStack(Type controllerType) => controllers.Any(c => controllerType.IsInstanceOfType(c));

		public bool GoBack()
		{
			var top = TopController;
			if (top == null)
				return false;
			if (top.OnBackPressed())
				return true;
			if (controllers.Count < 2)
				return false;
			Pop();
			return true;
		}

		private void Prepare(IController controller)
		{
			controller.NavigationController = this;
			if (controller.View == null)
				controller.CreateView();
		}

		private void Hide(IController controller)
		{
			if (controller == null)
				return;
			controller.Pause();
			controller.PauseTransitionComplete();
			if (controller.View != null && controller.View.Parent == ViewContainer)
				ViewContainer?.RemoveChild(controller.View);
		}

		private void Show(IController hidden, IController controller, IController navigatedFrom = null)
		{
			if (hidden != null)
				Hide(hidden);
			var from = hidden ?? navigatedFrom;
			if (ViewContainer != null && controller.View != null)
				ViewContainer.AddChild(controller.View);
			UpdateHeader(controller);
			controller.Resume();
			controller.ResumeTransitionComplete();
			var shownFor = DateTime.UtcNow - topShownAt;
			topShownAt = DateTime.UtcNow;
			OnNavigate?.Invoke(this, new OnNavigationEventArgs { FromController = from, ToController = controller, FromControllerDisplayTime = shownFor });
		}

		private void UpdateHeader(IController controller)
		{
			if (Header == null)
				return;
			var components = (controller as IHasHeaderComponents)?.HeaderComponents;
			Header.SetTitle(components?.Title ?? controller.Title);
			Header.SetLeftElement(components?.LeftNavigationItem ?? (controllers.Count > 1 ? HeaderElement.BackButton : null));
			Header.SetRightElement(components?.RightNavigationItem);
		}

		public void Dispose()
		{
			foreach (var c in controllers.ToList())
				c.Dispose();
			controllers.Clear();
		}
	}

	/// <summary>Pages that give header components (every Controller does).</summary>
	public interface IHasHeaderComponents
	{
		HeaderComponents HeaderComponents { get; }
	}
}
