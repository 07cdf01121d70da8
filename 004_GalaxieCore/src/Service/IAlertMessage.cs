/*
 * Ways errors reach the user: showing an error or a session error, any dialog, and error details
 * either through a dialog button or directly. Display returns a bool, and a settable
 * DisplayAllAlertMessage flag sits beside it.
 */
using Communication.ErrorLogger.ErrorLogs;
using Communication.Galaxie.Model;
using Stingray.UI.Dialog;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;

namespace Galaxie.Core.Service
{
    public interface IAlertMessage
    {
        bool DisplayAllAlertMessage { get; set; }

        bool Display(Error error);

        void DisplayDialog(IDialog dialog);

        void DisplaySessionError(Error error);

        DialogButton MakeErrorDetailButton(LogErrorInfo errorInfo);

        void ShowErrorDetail(LogErrorInfo info);
    }
}
