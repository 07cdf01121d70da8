using System.Linq;
using Stingray.UI.Dialog;
using Stingray.UI.Menu;
using Stingray.UI.Widget;
using Xunit;

namespace FrameworkUI.Tests
{
	public class DialogTests
	{
		private static IButtonElement ButtonOnScreen(ILayerService layers, string text)
			=> layers.Layers.SelectMany(l => UIElementTree.Visible(l.Value)).OfType<IButtonElement>().Single(b => b.Text == text);

		[Fact]
		public void ADialogButtonRunsItsOwnActionAndDismisses()
		{
			string ran = null;
			var layers = new LayerService();
			var presenter = new DialogPresenter(layers);
			var dialog = new StyledDialogBuilder()
				.SetTitle("Clear mix?")
				.AddButton(new DialogButton("Yes", DialogButtonStyle.Primary, () => ran = "yes"))
				.AddButton(new DialogButton("No", DialogButtonStyle.Cancel, () => ran = "no"))
				.Build();

			presenter.Show(dialog);
			Assert.True(ButtonOnScreen(layers, "No").Click());

			Assert.Equal("no", ran);
			Assert.True(dialog.IsDismissed);
			Assert.False(presenter.IsPresentingDialog);
			Assert.Empty(layers.Layers.SelectMany(l => UIElementTree.Visible(l.Value)).OfType<IButtonElement>());
		}

		[Fact]
		public void DialogsWaitTheirTurn()
		{
			var presenter = new DialogPresenter();
			var first = new SystemDialogBuilder().SetMessage("one").AddButton(new DialogButton("OK")).Build();
			var second = new SystemDialogBuilder().SetMessage("two").AddButton(new DialogButton("OK")).Build();

			presenter.Show(first);
			presenter.Show(second);
			Assert.Same(first, presenter.CurrentDialog);

			first.Choose(first.Buttons[0]);
			Assert.Same(second, presenter.CurrentDialog);
		}

		[Fact]
		public void OnlyADismissibleDialogCanBeCancelledAndThenRunsItsCancelAction()
		{
			int cancelled = 0;
			var locked = new StyledDialogBuilder().SetIsDismissible(false).SetDefaultCancelAction(() => cancelled++).Build();
			var open = new StyledDialogBuilder().SetDefaultCancelAction(() => cancelled++).Build();

			Assert.False(locked.Cancel());
			Assert.True(open.Cancel());
			Assert.Equal(1, cancelled);
		}

		[Fact]
		public void TheTextFieldValueGoesToTheCallbackOnConfirm()
		{
			string renamed = null;
			var dialog = new StyledDialogBuilder()
				.SetTextField(new DialogTextField(name => renamed = name) { DefaultInputValue = "Old" })
				.AddButton(new DialogButton("Save"))
				.Build();
			var layers = new LayerService();
			new DialogPresenter(layers).Show(dialog);

			layers.Layers.SelectMany(l => UIElementTree.Visible(l.Value)).OfType<IEditTextElement>().Single().TypeText("New");
			ButtonOnScreen(layers, "Save").Click();

			Assert.Equal("New", renamed);
		}

		[Fact]
		public void AMenuItemClickedInItsLayerRunsItsAction()
		{
			bool played = false;
			var item = new PopupMenuItem("Play", () => played = true, 1);
			var view = new UIElementStackContainer();
			var row = new TextElement { Text = item.Text };
			row.SetClickAction(item.ExecuteAction);
			view.AddChild(row);
			var canvas = new UIForegroundWindow();
			var menu = new ContextualMenu { MenuCanvas = canvas, ContextualMenuView = view };
			bool hidden = false;
			menu.OnMenuHidden += (s, e) => hidden = true;

			menu.ShowMenu();
			UIElementTree.Visible(canvas).OfType<ITextElement>().Single(t => t.Text == "Play").Click();
			menu.HideMenu();

			Assert.True(played);
			Assert.True(hidden);
			Assert.Equal(0, canvas.ChildCount);
		}
	}
}

namespace FrameworkUI.Tests
{
	public class ScreenReaderTests
	{
		[Fact]
		public void ATapHitsTheDialogAboveThePageFirst()
		{
			string ran = null;
			var layers = new LayerService();
			var window = new UIForegroundWindow();
			layers.SetMainLayout(new TestLayout(), window);
			var pageButton = new ButtonElement { Text = "OK" };
			pageButton.SetClickAction(() => ran = "page");
			window.AddChild(pageButton);
			new DialogPresenter(layers).Show(new StyledDialogBuilder().SetMessage("Sure?").AddButton(new DialogButton("OK", DialogButtonStyle.Primary, () => ran = "dialog")).Build());

			Assert.Contains("Sure?", ScreenReader.Describe(layers));
			Assert.True(ScreenReader.Tap(layers, "ok"));
			Assert.Equal("dialog", ran);

			Assert.True(ScreenReader.Tap(layers, "OK"));
			Assert.Equal("page", ran);
		}

		[Fact]
		public void MainWindowExistsBeforeTheLayersAndHoldsThemInOrder()
		{
			var layers = new LayerService();
			var window = layers.MainWindow;
			var main = new UIForegroundWindow();
			var alert = new UIForegroundWindow();

			layers.AddLayer("alert_layer", alert);
			layers.SetMainLayout(new TestLayout(), main);

			Assert.Same(window, layers.MainWindow);
			Assert.Equal(new IUIElement[] { main, alert }, window.Children);
		}

		private class TestLayout : IMainLayerLayout
		{
			public HeaderElement Header { get; } = new HeaderElement("back", "back_pressed");
			public IUIElementContainer ViewContainer { get; } = new UIElementAbsoluteContainer();
			public IUIElementContainer BackgroundContainer { get; } = new UIElementAbsoluteContainer();

			public void AddToMainLayer(IUIForegroundWindow mainLayer)
			{
				mainLayer.AddChild(ViewContainer);
				mainLayer.AddChild(Header);
			}
		}
	}
}
