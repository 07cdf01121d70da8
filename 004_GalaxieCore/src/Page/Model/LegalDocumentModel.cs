using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using System.Globalization;
using Content = Galaxie.Core.Data.Model.Content;

namespace Galaxie.Core.Page.Model
{
  /// <summary>
  /// This model will be used to show the legal privacy policies and the terms and conditions ("EULA").
  /// </summary>
  public class LegalDocumentModel : RetryModel
  {
    #region Constructor

    public LegalDocumentModel(IUIThreadQueue uiThread, IRemoteQuery remoteQuery) : base(uiThread)
    {
      this.remoteQuery = InstanceHolder.Hold(remoteQuery);
    }

    #endregion

    #region Private constants

    // Do not touch "%BG_COLOR%", "%BODY_FONT_SIZE%", "%FONT_COLOR%" constants. 
    // As they are used to compose %XXXX% formatted directive in HTML_STYLE_DIRECTIVES
    // they are also used by LegalDocumentModel to generate the actual content to display 
    // Strings in HTML_STYLE_DIRECTIVES and related usage code must match.

    private const string ERROR_CONTENT = "<!DOCTYPE html><HTML><head><title></title></head><body><p>{0}</p></body></HTML>";
    /// <summary>
    /// Each %NAME% token here is swapped for a property value in AppendStylesToHead, so renaming a
    /// token here or in the constants below leaves it unreplaced in the HTML.
    /// </summary>
    private const string HTML_STYLE_DIRECTIVES = "<head><style> body{ background:%BG_COLOR%; color:%FONT_COLOR%; } body,pre{ font:normal %BODY_FONT_SIZE%px helvetica; } pre{ white-space: pre-wrap; /* css-3 */ white-space: -moz-pre-wrap; /* Mozilla, since 1999 */ white-space: -pre-wrap; /* Opera 4-6 */ white-space: -o-pre-wrap; /* Opera 7 */ word-wrap: break-word; /* Internet Explorer 5.5+ */ } h1{ font:bold %TITLE_FONT_SIZE%px helvetica; } h2{ font:bold %SUB_TITLE_FONT_SIZE%px helvetica; }</style>";
    private const string BACKGROUND_COLOR = "%BG_COLOR%";
    private const string BODY_FONT_SIZE_PX = "%BODY_FONT_SIZE%";
    private const string FONT_COLOR = "%FONT_COLOR%";
    private const string SUB_TITLE_FONT_SIZE_PX = "%SUB_TITLE_FONT_SIZE%";
    private const string TITLE_FONT_SIZE_PX = "%TITLE_FONT_SIZE%";

    #endregion

    #region Public properties

    public string BackgroundColor { get; set; } = "#F2F2F2";

    public int BodyFontSizePx { get; set; } = 12;

    public string ContentData
    {
      get => contentData;
      private set
      {
        // Throws if null is assigned; the loaders always pass a string built from the response.
        if(value.Equals(contentData))
        {
          return;
        }
        contentData = value;
        NotifyPropertyChanged(nameof(ContentData));
      }
    }

    public string FontColor { get; set; } = "#4F4F4F";

    public int SubtitleFontSizePx { get; set; } = 16;

    public int TitleFontSizePx { get; set; } = 16;

    #endregion

    #region Public methods

    /// <summary>
    /// Load the requested legal document based
    /// on the legal document type used as parameter. Then
    /// it set up ContentData property for UI usage.
    /// </summary>
    /// <param name="legalDocumentType">The type of legal document, "EULA", "Private policies", ...</param>
    public void LoadLegalDocument(LegalDocumentType legalDocumentType)
    {
      Status = LoadingStatus.Loading;

      // A pending request is cancelled first so a slower earlier answer cannot overwrite the newly
      // requested document.
      promise?.Cancel();

      // Kept so Retry can reload the same document type.
      documentType = legalDocumentType;

      // Only the two handled types assign a promise; any other value reuses the previous promise
      // and subscribes the handlers to it again.
      switch(legalDocumentType)
      {
        case LegalDocumentType.PrivacyPolicies:
          promise = remoteQuery.GetPrivacyPolicy();
          break;
        case LegalDocumentType.EULA:
          promise = remoteQuery.GetTermsAndConditions();
          break;
      }

      promise.OnThen += OnLegalDocumentLoaded;
      promise.OnOtherwise += OnPromiseError;
    }

    public override void Retry()
    {
      base.Retry();
      LoadLegalDocument(documentType);
    }

    #endregion

    #region Protected methods

    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        // Cancelling stops late callbacks from writing into a disposed model.
        promise?.Cancel();
        promise = null;
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Takes an HTML string and append the styles directives
    /// in the header section to specify fonts and background style.
    /// </summary>
    /// <param name="html">The HTML to format</param>
    /// <returns>HTML with header styles for displaying legal documents</returns>
    private string AppendStylesToHead(string html)
    {
      string formattedHTMLStyleDirectives = HTML_STYLE_DIRECTIVES
        .Replace(BACKGROUND_COLOR, BackgroundColor)
        .Replace(FONT_COLOR, FontColor)
        .Replace(BODY_FONT_SIZE_PX, BodyFontSizePx.ToString(CultureInfo.CurrentCulture))
        .Replace(TITLE_FONT_SIZE_PX, TitleFontSizePx.ToString(CultureInfo.CurrentCulture))
        .Replace(SUB_TITLE_FONT_SIZE_PX, SubtitleFontSizePx.ToString(CultureInfo.CurrentCulture));

      // Only the first tag spelled exactly "<head>" is matched by case and form; other occurrences
      // are replaced too, and a document without it gets no styling.
      return html.Replace("<head>", formattedHTMLStyleDirectives);
    }

    private void OnLegalDocumentLoaded(Content content)
    {
      ContentData = AppendStylesToHead(content.Data);
      Status = LoadingStatus.Done;
    }

    private void OnPromiseError(Error error)
    {
      // In this case add an error message to display that the document can't be loaded
      ContentData = AppendStylesToHead(string.Format(CultureInfo.CurrentCulture, ERROR_CONTENT, Strings.ErrorCantConnectToServer));
      SetErrorStatus(error);
    }

    #endregion

    #region Private fields

    private readonly IRemoteQuery remoteQuery;
    private string contentData;
    private Promise<Content, Error> promise;
    private LegalDocumentType documentType;

    #endregion
  }
}
