// Stands in for the maker's page framework (Stingray.UI.Controller, Stingray.UI.ViewModel, view holders in
// Stingray.UI.Widget): controllers own a model and a view holder, run their lifecycle, bind the model to the view, and
// are stacked by a navigation controller that puts the top page's view in its view container.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Stingray.UI.Behavior;
using Stingray.UI.Core.API.Service;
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
			UIThread = uiThread;
			InstanceHolder = new InstanceHolder();
		}

		protected IUIThreadQueue UIThread { get; }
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
			if (UIThread != null)
				UIThread.Post(ResetEnableCommandIfAlive);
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
		public IUIElement CenterNavigationItem { get; set; }
	}

	/// <summary>
	/// The header of the main layer: a back button on the left, a title (or a page's centre element in its place), an
	/// element on the right.
	/// </summary>
	public class HeaderElement : UIElementStackContainer
	{
		private static ImageButtonElement backButton;

		private readonly TextElement titleElement = new TextElement { DebugName = "title" };
		private readonly UIElementStackContainer leftContainer = new UIElementStackContainer();
		private readonly UIElementStackContainer centerContainer = new UIElementStackContainer();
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
			AddChild(centerContainer);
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

		/// <summary>Shows a page's centre element in the title's place (null shows the title again).</summary>
		public void SetCenterElement(IUIElement element)
		{
			titleElement.Visibility = element == null ? Visibility.Visible : Visibility.Gone;
			centerContainer.RemoveAllChild();
			if (element != null)
				centerContainer.AddChild(element);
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

		/// <summary>Creates the model, the view, the behaviours (which the view setup may use), the header components, then binds the model.</summary>
		public void CreateView()
		{
			if (View != null)
				return;
			(Model as ViewModel.Model)?.OnCreate();
			View = ViewHolder.CreateView();
			OnCreateView();
			OnCreateBehaviour();
			foreach (var behaviour in behaviours)
				behaviour.OnCreate();
			SetupView();
			HeaderComponents.Title = Title;
			OnCreateHeaderComponents();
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

		/// <summary>The back key: goes back to the page below this one; false when there is none (not handled).</summary>
		public virtual bool OnBackPressed() => NavigationController?.NavigateBack() ?? false;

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
			foreach (var behaviour in behaviours.Where(b => !ServiceLocator.Owns(b)))
				(behaviour as IDisposable)?.Dispose();
			behaviours.Clear();
			(ViewHolder as IDisposable)?.Dispose();
			(Model as IDisposable)?.Dispose();
			InstanceHolder.Dispose();
			// A split page's details go with it.
			StingrayNavigationController.Details(this)?.Dispose();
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
		HeaderElement Header { get; set; }
		IUIElementContainer ViewContainer { get; set; }
		event EventHandler<OnNavigationEventArgs> OnNavigate;
		void Insert<T>(int insertIndexFromTopOfStack) where T : class, IController;
		void Insert<T>(T controller, int insertIndexFromTopOfStack) where T : class, IController;
		bool IsAlreadyInStack(Type controllerType);
		bool IsAlreadyInStack<T>() where T : class, IController;
		bool NavigateBack();
		void Pop(bool animated = true);
		bool PopTo<T>(bool animated = true, bool removeDestinationFromStack = false) where T : class, IController;
		bool PopTo(Type controllerType, bool animated = true, bool excludeDest = false);
		void PopToRoot(bool animated = true);
		bool PopToSafe<T>(bool animated = true, bool removeDestinationFromStack = false) where T : class, IController;
		bool PopToSafe(Type controllerType, bool animated = true, bool excludeDest = false);
		void Push<T>(bool animated = true) where T : class, IController;
		void Push(IController controller, bool animated = true);
		void PushLimitInstances<T>(int numberOfAllowedInstancesInStack, bool animated = true) where T : class, IController;
		void PushLimitInstances(IController controller, int numberOfAllowedInstancesInStack, bool animated = true);
		void PushUnique<T>(bool animated = true, bool replaceAnimated = false) where T : class, IController;
		void PushUnique(IController controller, bool animated = true, bool replaceAnimated = false);
		void SetRoot<T>(AnimationDirection direction = AnimationDirection.Slide) where T : class, IController;
		void SetRoot(IController controller, AnimationDirection direction = AnimationDirection.Slide);
	}

	/// <summary>
	/// A stack of pages; the top page's view is the only page view in the view container, and the header shows the top
	/// page's header components. Pages given by type are made through the service locator. A split page (tablets) shows its
	/// details beside its view: their stack is its NavigationController, which holds the page of its SubControllers last
	/// pushed and hands every other navigation to the stack the split page is in.
	/// </summary>
	public class StingrayNavigationController : IStingrayNavigationController
	{
		private readonly List<IController> controllers = new List<IController>();
		private readonly Func<Type, IController> create;
		private readonly StingrayNavigationController parent;
		private DateTime topShownAt = DateTime.UtcNow;

		public StingrayNavigationController(Func<Type, IController> create = null)
		{
			this.create = create ?? (type => (IController)Stingray.UI.Core.API.Service.ServiceLocator.Container.GetService(type));
		}

		/// <summary>The details of a split page in the stack <paramref name="parent"/>, shown beside its view.</summary>
		private StingrayNavigationController(StingrayNavigationController parent, ISplitController split)
		{
			this.parent = parent;
			create = parent.create;
			Split = split;
			Header = parent.Header;
			ViewContainer = new UIElementAbsoluteContainer { WidthMode = SizeMode.MatchParent, HeightMode = SizeMode.MatchParent, DebugName = "split detail" };
		}

		/// <summary>The split page whose details this stack holds (null for a page stack).</summary>
		public ISplitController Split { get; }

		/// <summary>A page that a split page's stack hands to the stack the split page is in.</summary>
		private bool HandsOn(IController controller) => Split != null && !Split.SubControllers.Any(t => t.IsInstanceOfType(controller));

		public IList<IController> Controllers => controllers;
		public IController TopController => controllers.LastOrDefault();
		public IUIElementContainer ViewContainer { get; set; }
		public HeaderElement Header { get; set; }
		public event EventHandler<OnNavigationEventArgs> OnNavigate;

		private T Create<T>() where T : class, IController => (T)create(typeof(T));

		public void Push<T>(bool animated = true) where T : class, IController => Push(Create<T>(), animated);

		public void Push(IController controller, bool animated = true)
		{
			if (HandsOn(controller))
			{
				parent.Push(controller, animated);
				return;
			}
			var from = TopController;
			Prepare(controller);
			Hide(from);
			// A split page's new detail takes the place of the one shown.
			if (Split != null && from != null)
			{
				controllers.Remove(from);
				if (from != controller && Split.SplitControllerBehavior.DisposeControllerOnNavigation)
					from.Dispose();
			}
			controllers.Add(controller);
			Show(controller, from);
			Split?.OnDetailViewChanged(controller);
		}

		public void PushUnique<T>(bool animated = true, bool replaceAnimated = false) where T : class, IController => PushUnique(Create<T>(), animated, replaceAnimated);

		/// <summary>Pushes the page after taking any page of the same type out of the stack.</summary>
		public void PushUnique(IController controller, bool animated = true, bool replaceAnimated = false)
		{
			if (HandsOn(controller))
			{
				parent.PushUnique(controller, animated, replaceAnimated);
				return;
			}
			RemoveFromStack(c => c.GetType() == controller.GetType() && c != controller, int.MaxValue);
			Push(controller, animated);
		}

		public void PushLimitInstances<T>(int numberOfAllowedInstancesInStack, bool animated = true) where T : class, IController
			=> PushLimitInstances(Create<T>(), numberOfAllowedInstancesInStack, animated);

		/// <summary>Pushes the page after taking out the oldest stacked pages of its type beyond the limit.</summary>
		public void PushLimitInstances(IController controller, int numberOfAllowedInstancesInStack, bool animated = true)
		{
			if (HandsOn(controller))
			{
				parent.PushLimitInstances(controller, numberOfAllowedInstancesInStack, animated);
				return;
			}
			int same = controllers.Count(c => c.GetType() == controller.GetType());
			int excess = same - Math.Max(numberOfAllowedInstancesInStack, 1) + 1;
			if (excess > 0)
				RemoveFromStack(c => c.GetType() == controller.GetType(), excess);
			Push(controller, animated);
		}

		private void RemoveFromStack(Func<IController, bool> match, int count)
		{
			foreach (var old in controllers.Where(match).Take(count).ToList())
			{
				bool wasTop = old == TopController;
				if (wasTop)
					Hide(old);
				controllers.Remove(old);
				old.Dispose();
				if (wasTop && TopController != null)
					Show(TopController, old);
			}
		}

		public void Insert<T>(int insertIndexFromTopOfStack) where T : class, IController => Insert(Create<T>(), insertIndexFromTopOfStack);

		/// <summary>Puts the page under the top ones (0: on top).</summary>
		public void Insert<T>(T controller, int insertIndexFromTopOfStack) where T : class, IController
		{
			if (HandsOn(controller))
			{
				parent.Insert(controller, insertIndexFromTopOfStack);
				return;
			}
			int index = controllers.Count - Math.Max(insertIndexFromTopOfStack, 0);
			if (index >= controllers.Count)
			{
				Push(controller, false);
				return;
			}
			Prepare(controller);
			controllers.Insert(Math.Max(index, 0), controller);
		}

		public void SetRoot<T>(AnimationDirection direction = AnimationDirection.Slide) where T : class, IController => SetRoot(Create<T>(), direction);

		public void SetRoot(IController controller, AnimationDirection direction = AnimationDirection.Slide)
		{
			var from = TopController;
			Prepare(controller);
			Hide(from);
			foreach (var old in controllers.ToList())
			{
				if (old != controller)
					old.Dispose();
			}
			controllers.Clear();
			controllers.Add(controller);
			Show(controller, from);
		}

		public void Pop(bool animated = true)
		{
			if (Split != null)
			{
				parent.Pop(animated);
				return;
			}
			if (controllers.Count == 0)
				return;
			var top = TopController;
			Hide(top);
			controllers.RemoveAt(controllers.Count - 1);
			top.Dispose();
			if (TopController != null)
				Show(TopController, top);
		}

		public bool NavigateBack()
		{
			if (Split != null)
				return parent.NavigateBack();
			if (controllers.Count < 2)
				return false;
			Pop();
			return true;
		}

		/// <summary>The back key, handled by the top page (by default it goes back to the page below).</summary>
		public bool GoBack()
		{
			var top = TopController;
			if (top == null)
				return false;
			return top.OnBackPressed();
		}

		public bool PopTo<T>(bool animated = true, bool removeDestinationFromStack = false) where T : class, IController
			=> PopTo(typeof(T), animated, removeDestinationFromStack);

		/// <summary>Pops down to the last page of the type (and that page too with excludeDest). When there is none it
		/// pops the top page and returns false (PopToSafe leaves the stack alone then).</summary>
		public bool PopTo(Type controllerType, bool animated = true, bool excludeDest = false)
		{
			int index = controllers.FindLastIndex(c => controllerType.IsInstanceOfType(c));
			if (index < 0 && Split != null)
				return parent.PopTo(controllerType, animated, excludeDest);
			if (index < 0)
			{
				Pop(animated);
				return false;
			}
			int keep = excludeDest ? index : index + 1;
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
				Show(TopController, top);
			return true;
		}

		public bool PopToSafe<T>(bool animated = true, bool removeDestinationFromStack = false) where T : class, IController
			=> PopToSafe(typeof(T), animated, removeDestinationFromStack);

		/// <summary>As PopTo, but never empties the stack.</summary>
		public bool PopToSafe(Type controllerType, bool animated = true, bool excludeDest = false)
		{
			int index = controllers.FindLastIndex(c => controllerType.IsInstanceOfType(c));
			if (index < 0 && Split != null)
				return parent.PopToSafe(controllerType, animated, excludeDest);
			if (index < 0 || (excludeDest && index == 0))
				return false;
			return PopTo(controllerType, animated, excludeDest);
		}

		public void PopToRoot(bool animated = true)
		{
			if (controllers.Count > 1)
				PopTo(controllers[0].GetType(), animated);
		}

		public bool IsAlreadyInStack(Type controllerType) => controllers.Any(c => controllerType.IsInstanceOfType(c));

		public bool IsAlreadyInStack<T>() where T : class, IController => IsAlreadyInStack(typeof(T));

		/// <summary>A split page (tablets) gets its behaviour and its stack of details before its view is made.</summary>
		private void Prepare(IController controller)
		{
			if (controller is ISplitController split && split.UseSplitView)
			{
				if (split.SplitControllerBehavior == null)
				{
					split.SplitControllerBehavior = new SplitControllerBehavior();
					controller.NavigationController = new StingrayNavigationController(this, split);
				}
			}
			else
				controller.NavigationController = this;
			if (controller.View == null)
				controller.CreateView();
		}

		/// <summary>The stack of a split page's details, or null.</summary>
		internal static StingrayNavigationController Details(IController controller)
			=> controller?.NavigationController is StingrayNavigationController details && details.Split == controller ? details : null;

		private void Hide(IController controller)
		{
			if (controller == null)
				return;
			controller.Pause();
			controller.PauseTransitionComplete();
			if (controller.View != null && controller.View.Parent == ViewContainer)
				ViewContainer?.RemoveChild(controller.View);
			var details = Details(controller);
			if (details != null)
			{
				details.Hide(details.TopController);
				ViewContainer?.RemoveChild(details.ViewContainer);
			}
		}

		private void Show(IController controller, IController from)
		{
			if (ViewContainer != null && controller.View != null)
				ViewContainer.AddChild(controller.View);
			var details = Details(controller);
			if (ViewContainer != null && details != null)
			{
				ViewContainer.AddChild(details.ViewContainer);
				if (details.TopController?.View != null && details.TopController.View.Parent != details.ViewContainer)
					details.Show(details.TopController, null);
			}
			UpdateHeader(controller);
			controller.Resume();
			controller.ResumeTransitionComplete();
			var shownFor = DateTime.UtcNow - topShownAt;
			topShownAt = DateTime.UtcNow;
			OnNavigate?.Invoke(this, new OnNavigationEventArgs { FromController = from, ToController = controller, FromControllerDisplayTime = shownFor });
		}

		private void UpdateHeader(IController controller)
		{
			// The header is the split page's, not its details'.
			if (Header == null || Split != null)
				return;
			var components = (controller as IHasHeaderComponents)?.HeaderComponents;
			Header.SetTitle(components?.Title ?? controller.Title);
			HeaderElement.BackButton.SetClickAction(() => GoBack());
			Header.SetLeftElement(components?.LeftNavigationItem ?? (controllers.Count > 1 ? HeaderElement.BackButton : null));
			Header.SetCenterElement(components?.CenterNavigationItem);
			Header.SetRightElement(components?.RightNavigationItem);
		}

		/// <summary>Disposes the pages (a split page's details only when it does not keep them itself).</summary>
		public void Dispose()
		{
			foreach (var c in controllers.ToList())
			{
				if (Split == null || Split.SplitControllerBehavior.DisposeControllerOnNavigation)
					c.Dispose();
			}
			controllers.Clear();
		}
	}

	/// <summary>Pages that give header components (every Controller does).</summary>
	public interface IHasHeaderComponents
	{
		HeaderComponents HeaderComponents { get; }
	}
}
