/*
 * Shows a legal document in a web view. Setting LegalDocumentType picks the page title and asks
 * the model to load that document. The ContentData binding then loads the content into the web
 * view once it arrives.
 */
using System;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller
{
	public class LegalDocumentController : GalaxieController<LegalDocumentModel, ILegalDocumentView>
	{
		/// <summary>
		/// Null until LegalDocumentType is set. A type other than the two handled keeps whatever
		/// value it had.
		/// </summary>
		private String title;

		public LegalDocumentController(LegalDocumentModel model, ILegalDocumentView viewHolder, ControllerConstructorParams constructorParams)
			: base(model, viewHolder, constructorParams)
		{
		}

		public override string Title
		{
			get { return title; }
		}

        public LegalDocumentType LegalDocumentType
        {
            set
            {
	            switch (value)
	            {
		            case LegalDocumentType.PrivacyPolicies:
			            title = Strings.PrivacyPolicyLabel;
			            break;
		            case LegalDocumentType.EULA:
			            title = Strings.EulaPageTitle;
			            break;
	            }

	            // Loading is requested for every value, including ones that set no title.
	            Model.LoadLegalDocument(value);
            }
        }

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);
			bindingView.Bind<LegalDocumentModel>(d => d.ContentData, UpdateLegalDocumentContentData);
		}

		private void UpdateLegalDocumentContentData()
		{
			var contentData = Model.ContentData;
			// Null content is skipped, so the web view keeps whatever it showed before.
			if (contentData != null)
			{
				ViewHolder.WebView.LoadData(contentData);
			}
		}
	}
}
