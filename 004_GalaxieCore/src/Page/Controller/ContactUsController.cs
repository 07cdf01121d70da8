/*
 * Contact form page. It builds a popup menu of categories whenever the model's Categories changes,
 * shows that menu from the category button, and copies the choice into the model and the button
 * label. When the header send button is clicked it copies the name, email and comment fields into
 * the model and asks the model to send. The keyboard behaviour manages those three fields and is
 * dismissed before the menu opens and before sending.
 */
using System.Collections.Generic;
using System.Linq;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Menu;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public class ContactUsController : GalaxieController<ContactUsModel, IContactUsView>
    {
        private readonly IContextualMenuHelper contextualMenuHelper;
        private readonly KeyboardBaseBehavior keyboardBehavior;

        /// <summary>
        /// Rebuilt by UpdateList each time Categories changes. It stays null until a non-null
        /// category list arrives.
        /// </summary>
        private List<PopupMenuItem> categoriesList;

        public ContactUsController(ContactUsModel model, IContactUsView viewHolder, ControllerConstructorParams constructorParams, KeyboardBaseBehavior keyboardBehavior, IContextualMenuHelper contextualMenuHelper) : base(model, viewHolder, constructorParams)
        {
            this.keyboardBehavior = InstanceHolder.Hold(keyboardBehavior);
            this.contextualMenuHelper = InstanceHolder.Hold(contextualMenuHelper);
        }

        public override string Title => Strings.ContactUs;

        public ContactUsGoBackPage GoBackPage
        {
	        get => Model.GoBackPage;
	        set => Model.GoBackPage = value;
        }

        /// <summary>
        /// Shows the most recent menu built by UpdateList, anchored at the category button.
        /// </summary>
        public void ShowListCategories()
        {
            keyboardBehavior.DismissKeyboard();
            contextualMenuHelper.ShowGenericPopupMenu(categoriesList, ViewHolder.CategorySelectButton.ToAnchor(), true);
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);
            bindingView.Bind<ContactUsModel>(m => m.Categories, UpdateList);
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            // Keyboard Behavior
            keyboardBehavior.Initialize(ViewHolder.Container, ViewHolder.Name, ViewHolder.Email, ViewHolder.Comment);
            keyboardBehavior.Controller = this;
            // Tells the view when the keyboard shows or hides so it can adapt to the reduced
            // layout space.
            keyboardBehavior.OnKeyboardVisibilityChanged = ViewHolder.OnLayoutSpaceRestricted;
            AddBehaviour(keyboardBehavior);
        }

        protected override void OnCreateHeaderComponents()
        {
            base.OnCreateHeaderComponents();

            // RightNavigationItem
            var rightItem = new ButtonElement(ButtonStyle.Header)
            {
                Text = Strings.ContactUsSendLabel
            };

            // Sending is triggered only from this header button.
            rightItem.SetClickAction(SendCommand, true);
            HeaderComponents.RightNavigationItem = rightItem;
        }

        protected override void SetupView()
        {
            base.SetupView();

            // Email
            ViewHolder.Email.Text = Model.Email;

            // Fill the category with the list
            ViewHolder.CategorySelectButton.SetClickAction(ShowListCategories, true);

            Background = Background.White;
        }

        /// <summary>
        /// The index is the category's position when the menu was built. It selects the category in
        /// the model and supplies the button label from the same menu item.
        /// </summary>
        private void SelectCategorie(int index)
        {
            Model.SelectCategory(index);
            ViewHolder.CategorySelectButton.Text = categoriesList[index].Text;
        }

        private void SendCommand()
        {
            // Dismiss keyboard
            keyboardBehavior.DismissKeyboard();

            // Update model
            Model.Name = ViewHolder.Name.Text;
            Model.Email = ViewHolder.Email.Text;
            Model.Comment = ViewHolder.Comment.Text;
            Model.SendContactUsCommand();
        }

        private void UpdateList()
        {
            var categoriesTextList = new List<string>();
            // When Categories is null the previous menu is kept unchanged.
            if(Model.Categories != null)
            {
                categoriesTextList.AddRange(Model.Categories.Select(item => item.Text));

                // Create categories list selecting the category on click
                categoriesList = new List<PopupMenuItem>();
                for (int i = 0; i < categoriesTextList.Count; i++)
                {
                    var title = categoriesTextList[i];
                    // A per-iteration copy of i. A closure capturing the for-loop variable itself
                    // would see its final value, Count, on every click. With three categories the
                    // item ids are category_0 to category_2, and tapping the second calls
                    // SelectCategorie(1).
                    var index = i;
                    
                    categoriesList.Add(new PopupMenuItem(title, () => { SelectCategorie(index); }, 0, "category_" + index));
                }
            }
        }
    }
}
