/*
 * Builds the contact form that a controller reads through the public properties: a category
 * button, name and email fields, and a multi-line message field. These are stacked in a padded
 * vertical container inside a scroll element exposed as Container. A zero-height element added
 * last lets OnLayoutSpaceRestricted add or remove spare room at the bottom of the form.
 * CreateViewContent must run before OnLayoutSpaceRestricted, because it creates that element.
 * LoaderStyle shows a white loader on a black background while loading.
 */
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;
using Orientation = Stingray.UI.Property.Interface.Orientation;
using SizeMode = Stingray.UI.Property.Interface.SizeMode;

namespace Galaxie.Core.Page.View
{
    public class ContactUsView : LoadView, IContactUsView
    {
        /// <summary>
        /// Empty spacer at the end of the form, whose only job is to take extra height when layout
        /// space is restricted.
        /// </summary>
        private UIElement adjustingView;

        public IButtonElement CategorySelectButton { get; private set; }
        public IEditTextElement Comment { get; private set; }
        
        public IUIElementContainer Container { get; private set; }
        public IEditTextElement Email  { get; private set; }
        public IEditTextElement Name  { get; private set; }

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = Galaxie.Core.Constant.UI.LoadingStyle.WhiteLoaderOnBlackBackground;
        
        public void OnLayoutSpaceRestricted(bool layoutRestricted)
        {
            // True gives the spacer a height percent of 0.5, and false collapses it back to zero.
            // A call before CreateViewContent throws because adjustingView is still null.
            adjustingView.HeightPercent = layoutRestricted ? 0.5f : 0;
        }
        
        protected override void CreateViewContent()
        {
            Container = new VerticalScrollElement()
            {
                WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Fill
            };

            var mainContainer = new UIElementStackContainer
            {
                Orientation = Orientation.Vertical,
                WidthMode = SizeMode.Fill,
                HeightMode = SizeMode.Content,
                PaddingTop = PaddingDimensions.TOP_PADDING,
                PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
                PaddingLeft = PaddingDimensions.LOGIN_SIDE_PADDING,
                PaddingRight = PaddingDimensions.LOGIN_SIDE_PADDING
            };
            
            View.AddChild(Container);
            Container.AddChild(item: mainContainer);
      
            var nameContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.Fill,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            
            mainContainer.AddChild(item: nameContainer);
     
            // Long category labels are truncated at the tail rather than pushing the button's
            // size.
            CategorySelectButton = new ButtonElement(ButtonStyle.WhiteBackground)
            {
                Text = Strings.SelectSupportCategoryLabel,
                MarginBottom = MarginDimensions.MEDIUM_MARGIN,
                CornerRadius = 1,
                LineBreak = LineBreak.TruncatedTail
            };
            
            nameContainer.AddChild(item: CategorySelectButton);


            // Name and Email both use a Next return key, while Comment gets a multi-line keyboard
            // and no return type.
            Name = new EditTextElement()
            {
                MarginBottom = MarginDimensions.MEDIUM_MARGIN,
                Hint = Strings.NameHint,
                KeyboardReturnType = KeyboardReturnType.Next,
                WidthMode = SizeMode.Fill
            };
            
            nameContainer.AddChild(item: Name);
            
            Email = new EditTextElement()
            {
                Hint = Strings.EmailHint,
                KeyboardReturnType = KeyboardReturnType.Next,
                KeyboardType = KeyboardType.MailAddress,
                WidthMode = SizeMode.Fill
            };
            
            nameContainer.AddChild(item: Email);
            
            // Comment has a fixed height of 350 and a cap of 1024 characters, and the element
            // enforces that cap rather than any check in this class.
            Comment = new EditTextElement()
            {
                Hint = Strings.MessageHint,
                WidthMode = SizeMode.Fill,
                Height = 350,
                CornerRadius = 15,
                MaxCharacter = 1024,
                KeyboardType = KeyboardType.MultiLine,
                TextAlignment = TextAlignment.Justify,
                MarginTop = MarginDimensions.MEDIUM_MARGIN
            };

            mainContainer.AddChild(Comment);

            adjustingView = new UIElement
            {
                Height = 0
            };
            
            // The spacer must stay the last child so that the extra height it takes appears below
            // the message field.
            mainContainer.AddChild(item: adjustingView);
        }
    }
}
