// Stands in for the maker's dialogs (Stingray.UI.Dialog) and popup menus (Stingray.UI.Menu): a dialog keeps its
// title, message and buttons; choosing a button runs that button's action and dismisses the dialog. The presenter
// shows a dialog as elements in its own layer, so a screen reader sees and clicks it like any other element.
using System;
using System.Collections.Generic;
using System.Linq;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Stingray.UI.Dialog
{
	public enum DialogButtonStyle
	{
		// the main action
		Primary = 0, Highlight = 0, POSITIVE = 0, Positive = 0, Accept = 0, Bold = 0, Filled = 0, Progressive = 0,
		SingleButtonAction = 0, HighlightedAction = 0, DefaultAction = 0,
		// an ordinary action
		Default = 1, DEFAULT = 1, Normal = 1, Neutral = 1, Secondary = 1, Tertiary = 1, Rounded = 1,
		// backing out
		Cancel = 2, NegativeOrDecline = 2,
		// destroying something
		Destructive = 3,
	}

	public enum DialogBackgroundImageType
	{
		Fill, Fit, Top,
	}

	public class DialogButton
	{
		public DialogButton(string text, DialogButtonStyle style = DialogButtonStyle.Default, Action action = null)
		{
			Text = text;
			Style = style;
			Action = action;
		}

		public string Text { get; set; }
		public DialogButtonStyle Style { get; set; }
		public Action Action { get; set; }
	}

	/// <summary>A text input in a dialog; OnDone gets the typed value when a button is chosen.</summary>
	public class DialogTextField
	{
		public DialogTextField(Action<string> onDone)
		{
			OnDone = onDone;
		}

		public Action<string> OnDone { get; }
		public string DefaultInputValue { get; set; }
		public int MaxInputLength { get; set; }
		public string Hint { get; set; }
		public string Value { get; set; }
	}

	public class StyledDialogBackground
	{
		public Image Image { get; set; }
		public DialogBackgroundImageType ImageType { get; set; }
		public Color Color { get; set; }
	}

	public class StyledDialogStyle
	{
		public UIElementStyle DialogStyle { get; set; }
		public UIElementStyle ImageStyle { get; set; }
		public Image DismissImage { get; set; }
		public UIElementStyle DismissImageStyle { get; set; }
		public TextElementStyle MessageStyle { get; set; }
		public TextElementStyle TitleStyle { get; set; }
		public EditTextElementStyle TextInputStyle { get; set; }
		public ButtonElementStyle NormalButtonStyle { get; set; }
		public ButtonElementStyle ImportantButtonStyle { get; set; }
		public ButtonElementStyle DestructiveButtonStyle { get; set; }
		public StyledDialogBackground DefaultBackground { get; set; } = new StyledDialogBackground();
	}

	public interface IDialog
	{
		string Title { get; }
		string Message { get; }
		IReadOnlyList<DialogButton> Buttons { get; }
		bool IsDismissible { get; }
		DialogTextField TextField { get; }
		IUIElement Content { get; }
		bool IsDismissed { get; }
		event EventHandler Dismissed;

		/// <summary>Runs the button's action (after handing the text field its value) and dismisses the dialog.</summary>
		void Choose(DialogButton button);

		/// <summary>Dismisses without a button (back key or outside touch): runs the cancel action when dismissible.</summary>
		bool Cancel();

		/// <summary>Closes the dialog without running anything.</summary>
		void Dismiss();
	}

	public class Dialog : IDialog
	{
		private readonly List<DialogButton> buttons;

		internal Dialog(string title, string message, IEnumerable<DialogButton> buttons, bool isDismissible, Action cancelAction, DialogTextField textField, IUIElement content)
		{
			Title = title;
			Message = message;
			this.buttons = buttons.ToList();
			IsDismissible = isDismissible;
			CancelAction = cancelAction;
			TextField = textField;
			Content = content;
			if (textField != null)
				textField.Value = textField.DefaultInputValue;
		}

		public string Title { get; }
		public string Message { get; }
		public IReadOnlyList<DialogButton> Buttons => buttons;
		public bool IsDismissible { get; }
		public Action CancelAction { get; }
		public DialogTextField TextField { get; }
		public IUIElement Content { get; }
		public Image Image { get; internal set; }
		public IUIElement CustomIcon { get; internal set; }
		public StyledDialogBackground Background { get; internal set; }
		public bool IsDismissed { get; private set; }
		public event EventHandler Dismissed;

		public void Choose(DialogButton button)
		{
			if (IsDismissed)
				return;
			if (!buttons.Contains(button))
				throw new ArgumentException("The button is not in this dialog.", nameof(button));
			Dismiss();
			if (TextField != null && button.Style != DialogButtonStyle.Cancel)
				TextField.OnDone?.Invoke(TextField.Value);
			button.Action?.Invoke();
		}

		public bool Cancel()
		{
			if (IsDismissed || !IsDismissible)
				return false;
			Dismiss();
			CancelAction?.Invoke();
			return true;
		}

		public void Dismiss()
		{
			if (IsDismissed)
				return;
			IsDismissed = true;
			Dismissed?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>Anything that builds a dialog.</summary>
	public abstract class DialogBuilder
	{
		public abstract IDialog Build();
	}

	/// <summary>Collects a dialog's parts; Build makes the dialog.</summary>
	public abstract class DialogBuilder<TBuilder> : DialogBuilder where TBuilder : DialogBuilder<TBuilder>
	{
		protected string title;
		protected string message;
		protected readonly List<DialogButton> buttons = new List<DialogButton>();
		protected bool isDismissible = true;
		protected Action cancelAction;
		protected DialogTextField textField;
		protected IUIElement content;

		public TBuilder SetTitle(string value)
		{
			title = value;
			return (TBuilder)this;
		}

		public TBuilder SetMessage(string value)
		{
			message = value;
			return (TBuilder)this;
		}

		public TBuilder AddButton(DialogButton button)
		{
			buttons.Add(button);
			return (TBuilder)this;
		}

		public TBuilder AddButtons(IEnumerable<DialogButton> list)
		{
			buttons.AddRange(list);
			return (TBuilder)this;
		}

		public TBuilder SetIsDismissible(bool isDismissible)
		{
			this.isDismissible = isDismissible;
			return (TBuilder)this;
		}

		public TBuilder SetDefaultCancelAction(Action action)
		{
			cancelAction = action;
			return (TBuilder)this;
		}

		public TBuilder SetTextField(DialogTextField field)
		{
			textField = field;
			return (TBuilder)this;
		}

		public override IDialog Build() => new Dialog(title, message, buttons, isDismissible, cancelAction, textField, content);
	}

	/// <summary>A dialog in the app's style.</summary>
	public class StyledDialogBuilder : DialogBuilder<StyledDialogBuilder>
	{
		public static StyledDialogStyle DefaultStyle { get; set; } = new StyledDialogStyle();

		private Image image;
		private IUIElement customIcon;
		private StyledDialogBackground background;

		public StyledDialogBuilder()
			: this(DefaultStyle)
		{
		}

		public StyledDialogBuilder(StyledDialogStyle style)
		{
			Style = style;
		}

		public StyledDialogStyle Style { get; }

		public StyledDialogBuilder SetImage(Image value)
		{
			image = value;
			return this;
		}

		public StyledDialogBuilder SetCustomIcon(IUIElement icon)
		{
			customIcon = icon;
			return this;
		}

		public StyledDialogBuilder SetBackground(StyledDialogBackground value)
		{
			background = value;
			return this;
		}

		public StyledDialogBuilder SetBackground(Image backgroundImage, float heightRatio)
		{
			background = new StyledDialogBackground { Image = backgroundImage };
			return this;
		}

		public override IDialog Build()
		{
			var dialog = (Dialog)base.Build();
			dialog.Image = image;
			dialog.CustomIcon = customIcon;
			dialog.Background = background;
			return dialog;
		}
	}

	/// <summary>A dialog in the platform's own style.</summary>
	public class SystemDialogBuilder : StyledDialogBuilder
	{
		public new SystemDialogBuilder SetTitle(string value) => (SystemDialogBuilder)base.SetTitle(value);

		public new SystemDialogBuilder SetMessage(string value) => (SystemDialogBuilder)base.SetMessage(value);

		public new SystemDialogBuilder AddButton(DialogButton button) => (SystemDialogBuilder)base.AddButton(button);

		public new SystemDialogBuilder SetIsDismissible(bool isDismissible) => (SystemDialogBuilder)base.SetIsDismissible(isDismissible);
	}

	/// <summary>A dialog whose body is the caller's element.</summary>
	public class CustomDialogBuilder : DialogBuilder<CustomDialogBuilder>
	{
		public CustomDialogBuilder SetContent(IUIElement value)
		{
			content = value;
			return this;
		}
	}

	public interface IDialogPresenter
	{
		bool IsPresentingDialog { get; }
		IDialog CurrentDialog { get; }
		void Show(IDialog dialog);
		void DismissCurrentDialog();
	}

	/// <summary>
	/// Shows one dialog at a time (later ones wait in order). With a layer service, the dialog is shown as elements
	/// (title, message, field, buttons) in the "dialog_layer" layer; clicking a button element chooses that button.
	/// </summary>
	public class DialogPresenter : IDialogPresenter
	{
		public const string LayerName = "dialog_layer";

		private readonly ILayerService layerService;
		private readonly Queue<IDialog> waiting = new Queue<IDialog>();
		private IUIElementContainer shownView;

		public DialogPresenter(ILayerService layerService = null)
		{
			this.layerService = layerService;
		}

		public IDialog CurrentDialog { get; private set; }
		public bool IsPresentingDialog => CurrentDialog != null;

		public void Show(IDialog dialog)
		{
			if (dialog == null)
				throw new ArgumentNullException(nameof(dialog));
			if (CurrentDialog != null)
			{
				waiting.Enqueue(dialog);
				return;
			}
			Present(dialog);
		}

		public void DismissCurrentDialog()
		{
			CurrentDialog?.Dismiss();
		}

		private void Present(IDialog dialog)
		{
			CurrentDialog = dialog;
			dialog.Dismissed += OnDismissed;
			if (layerService == null)
				return;
			var layer = layerService.GetLayer(LayerName);
			if (layer == null)
			{
				layerService.AddLayer(LayerName, new UIForegroundWindow { BackgroundColor = Color.TRANSPARENT });
				layer = layerService.GetLayer(LayerName);
			}
			shownView = BuildView(dialog);
			layer.AddChild(shownView);
			layerService.ShowLayer(LayerName);
		}

		private void OnDismissed(object sender, EventArgs e)
		{
			var dialog = (IDialog)sender;
			dialog.Dismissed -= OnDismissed;
			if (dialog != CurrentDialog)
				return;
			if (shownView != null)
			{
				layerService.GetLayer(LayerName)?.RemoveChild(shownView);
				shownView.Dispose();
				shownView = null;
				layerService.HideLayer(LayerName);
			}
			CurrentDialog = null;
			while (waiting.Count > 0)
			{
				var next = waiting.Dequeue();
				if (!next.IsDismissed)
				{
					Present(next);
					break;
				}
			}
		}

		private static IUIElementContainer BuildView(IDialog dialog)
		{
			var view = new UIElementStackContainer { Orientation = Orientation.Vertical, DebugName = "dialog" };
			if (!string.IsNullOrEmpty(dialog.Title))
				view.AddChild(new TextElement { Text = dialog.Title, DebugName = "dialog title" });
			if (!string.IsNullOrEmpty(dialog.Message))
				view.AddChild(new TextElement { Text = dialog.Message, DebugName = "dialog message" });
			if (dialog.Content != null)
				view.AddChild(dialog.Content);
			if (dialog.TextField != null)
			{
				var field = new EditTextElement { Text = dialog.TextField.Value, Hint = dialog.TextField.Hint, MaxCharacter = dialog.TextField.MaxInputLength };
				var textField = dialog.TextField;
				field.SetAfterTextChanged(value => textField.Value = value);
				view.AddChild(field);
			}
			foreach (var button in dialog.Buttons)
			{
				var element = new ButtonElement { Text = button.Text, DebugName = "dialog button" };
				var chosen = button;
				element.SetClickAction(() => dialog.Choose(chosen));
				view.AddChild(element);
			}
			return view;
		}
	}
}

namespace Stingray.UI.Menu
{
	/// <summary>Where a popup opens from.</summary>
	public interface IAnchor
	{
		IUIElement Element { get; }
	}

	public class PopupMenuItem
	{
		public PopupMenuItem(string text, Action action, int menuItemType, string icon = null)
		{
			Text = text;
			Action = action;
			MenuItemType = menuItemType;
			Icon = icon;
		}

		public string Text { get; }
		public Action Action { get; }
		public int MenuItemType { get; }
		public string Icon { get; }

		public void ExecuteAction() => Action?.Invoke();
	}

	public interface IContextualMenu : IDisposable
	{
		IAnchor Anchor { get; set; }
		IUIElement ContextualMenuView { get; set; }
		IUIElementContainer MenuCanvas { get; set; }
		bool IsShown { get; }
		event EventHandler OnMenuHidden;
		void ShowMenu();
		void HideMenu(bool animated = true);

		/// <summary>Hides the menu at once and forgets its anchor and view.</summary>
		void Reset();
	}

	/// <summary>Shows the menu view in its canvas (a layer) and takes it out again when hidden.</summary>
	public class ContextualMenu : IContextualMenu
	{
		public IAnchor Anchor { get; set; }
		public IUIElement ContextualMenuView { get; set; }
		public IUIElementContainer MenuCanvas { get; set; }
		public bool IsShown { get; private set; }
		public event EventHandler OnMenuHidden;

		public void ShowMenu()
		{
			if (IsShown)
				HideMenu(false);
			if (MenuCanvas != null && ContextualMenuView != null)
			{
				MenuCanvas.AddChild(ContextualMenuView);
				MenuCanvas.Visibility = Visibility.Visible;
			}
			IsShown = true;
		}

		public void HideMenu(bool animated = true)
		{
			if (!IsShown)
				return;
			IsShown = false;
			if (MenuCanvas != null && ContextualMenuView != null)
			{
				MenuCanvas.RemoveChild(ContextualMenuView);
				if (MenuCanvas.ChildCount == 0)
					MenuCanvas.Visibility = Visibility.Gone;
			}
			OnMenuHidden?.Invoke(this, EventArgs.Empty);
		}

		public void Reset()
		{
			HideMenu(false);
			Anchor = null;
			ContextualMenuView = null;
		}

		public void Dispose()
		{
			HideMenu(false);
		}
	}
}
