using System;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms.Components.Forms
{
    /// <summary>The program's dialog for choosing a folder: the WinForms folder browser, with new folders allowed.</summary>
    public class FolderBrowserDialog : IDisposable
    {
        private readonly System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog { ShowNewFolderButton = true };

        /// <summary>The folder chosen; the folder the dialog opens at, when set before.</summary>
        public string SelectedPath
        {
            get { return dialog.SelectedPath; }
            set { dialog.SelectedPath = value ?? ""; }
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }
}
