using System;
using System.Windows.Forms;

// The program's message boxes, as its older (Delphi) modules call them: unit IPDialogs.
namespace IPDialogs
{
    public enum TMsgDlgType
    {
        mtWarning,
        mtError,
        mtInformation,
        mtConfirmation,
        mtCustom
    }

    [Flags]
    public enum TMsgDlgButtons
    {
        mbYes = 1,
        mbNo = 2,
        mbOK = 4,
        mbCancel = 8
    }
}

namespace IPDialogs.Units
{
    public static class IPDialogs
    {
        /// <summary>
        /// Asks the user with the buttons given and returns the button pressed as the dialog
        /// results number them (OK 1, Cancel 2, Yes 6, No 7).
        /// </summary>
        public static int MessageDlg(string message, TMsgDlgType type, TMsgDlgButtons buttons, int helpContext)
        {
            bool yes = (buttons & TMsgDlgButtons.mbYes) != 0;
            bool cancel = (buttons & TMsgDlgButtons.mbCancel) != 0;
            MessageBoxButtons shown = yes ? (cancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo)
                : cancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            MessageBoxIcon icon = type == TMsgDlgType.mtWarning ? MessageBoxIcon.Warning
                : type == TMsgDlgType.mtError ? MessageBoxIcon.Error
                : type == TMsgDlgType.mtConfirmation ? MessageBoxIcon.Question
                : type == TMsgDlgType.mtInformation ? MessageBoxIcon.Information : MessageBoxIcon.None;
            return (int)MessageBox.Show(message, Application.ProductName, shown, icon);
        }
    }
}
