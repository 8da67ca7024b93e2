/*
 * Lets the user pick a coordinate definition file through a Windows Forms open-file dialog. The
 * dialog lists .def files first, with an all-files option, and starts in the caller's folder.
 */
using System.Windows.Forms;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.UI.Services.Controls;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection
{
    public class CoordinateDefinitionFileSelectionService : ICoordinateDefinitionFileSelectionService
    {
        /// <summary>
        /// Holds the outcome of the latest SelectFile call, so callers can tell a cancel from a
        /// chosen file.
        /// </summary>
        public DialogResult Result { get; private set; }
       
        public string SelectFile(string initialDirectory)
        {
           var dialog = new OpenFileDialog();
            dialog.Filter = "Definition files (*.def)|*.def|All files (*.*)|*.*";
            dialog.InitialDirectory = initialDirectory;
            dialog.Title = "Select Coordinate Definition File";
            
            Result = dialog.ShowDialog();

            // Any result other than OK yields an empty string instead of a path.
            if(Result != System.Windows.Forms.DialogResult.OK)
            {
                return string.Empty;
            }

            return dialog.FileName;            
        }
    }
}
