using System.Linq;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Xunit;

namespace FrameworkUI.Tests
{
	public class ElementTests
	{
		[Fact]
		public void ClickReachesTheActionOfTheClickedButton()
		{
			int saved = 0, cancelled = 0;
			var page = new ConstraintContainer();
			var save = new ButtonElement { Text = "Save" };
			var cancel = new ButtonElement { Text = "Cancel" };
			save.SetClickAction(() => saved++);
			cancel.SetClickAction(() => cancelled++);
			page.AddChild(save);
			page.AddChild(cancel);

			var target = UIElementTree.Visible(page).OfType<IButtonElement>().Single(b => b.Text == "Save");
			Assert.True(target.Click());

			Assert.Equal(1, saved);
			Assert.Equal(0, cancelled);
		}

		[Fact]
		public void HiddenOrDisabledElementsDoNotRunTheirAction()
		{
			int clicks = 0;
			var page = new UIElementStackContainer();
			var inner = new UIElementStackContainer();
			var button = new ButtonElement { Text = "Go" };
			button.SetClickAction(() => clicks++);
			inner.AddChild(button);
			page.AddChild(inner);

			inner.Visibility = Visibility.Gone;
			Assert.False(button.Click());
			Assert.DoesNotContain(button, UIElementTree.Visible(page));

			inner.Visibility = Visibility.Visible;
			button.Enabled = false;
			Assert.False(button.Click());

			button.Enabled = true;
			Assert.True(button.Click());
			Assert.Equal(1, clicks);
		}

		[Fact]
		public void TypingInAFieldReportsTheTextAndKeepsTheLimit()
		{
			string reported = null;
			var field = new EditTextElement { MaxCharacter = 5 };
			field.SetAfterTextChanged(s => reported = s);

			field.TypeText("abcdefgh");

			Assert.Equal("abcde", field.Text);
			Assert.Equal("abcde", reported);
		}

		[Fact]
		public void MovingAChildTakesItOutOfItsOldParent()
		{
			var first = new UIElementStackContainer();
			var second = new UIElementAbsoluteContainer();
			var text = new TextElement { Text = "x" };
			first.AddChild(text);

			second.AddChild(text);

			Assert.Equal(0, first.ChildCount);
			Assert.Same(second, text.Parent);
		}
	}
}
