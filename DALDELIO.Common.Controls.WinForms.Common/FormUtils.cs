using System.Windows.Forms;

namespace DALDELIO.Common.Controls.WinForms.Common
{
    public static class FormUtils
    {
        /// <summary>
        /// Puts the form's top-left corner at the mouse pointer.
        /// </summary>
        public static void DisplayFormAtMousePosition(Form form)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Location = Control.MousePosition;
        }
    }
}
