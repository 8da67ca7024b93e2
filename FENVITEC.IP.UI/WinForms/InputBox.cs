using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms
{
    /// <summary>The text that the user entered in an input box, offered for checking before the box closes.</summary>
    public class InputBoxValidatingArgs
    {
        public string Text { get; set; }

        /// <summary>Shown to the user when Cancel is set.</summary>
        public string Message { get; set; }

        /// <summary>Set to keep the box open: the text is refused.</summary>
        public bool Cancel { get; set; }
    }

    public delegate void InputBoxValidatingHandler(object sender, InputBoxValidatingArgs e);

    /// <summary>What the user did with an input box.</summary>
    public class InputBoxResult
    {
        /// <summary>True when the user accepted the text.</summary>
        public bool OK { get; set; }

        public string Text { get; set; }
    }

    /// <summary>A dialog that asks the user for one line of text.</summary>
    public static class InputBox
    {
        public static InputBoxResult Show(string prompt, string title, string defaultResponse, InputBoxValidatingHandler validator, IWin32Window owner)
        {
            using (var form = new Form())
            using (var label = new Label())
            using (var textBox = new TextBox())
            using (var okButton = new Button())
            using (var cancelButton = new Button())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(360, 100);
                label.SetBounds(10, 10, 340, 20);
                label.Text = prompt;
                textBox.SetBounds(10, 34, 340, 20);
                textBox.Text = defaultResponse;
                okButton.SetBounds(194, 66, 75, 24);
                okButton.Text = "OK";
                okButton.DialogResult = DialogResult.OK;
                cancelButton.SetBounds(275, 66, 75, 24);
                cancelButton.Text = "Cancel";
                cancelButton.DialogResult = DialogResult.Cancel;
                form.Controls.AddRange(new Control[] { label, textBox, okButton, cancelButton });
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;

                // An accepted text is checked first; a refused one keeps the box open with the reason.
                form.FormClosing += (sender, e) =>
                {
                    if (form.DialogResult != DialogResult.OK || validator == null)
                        return;
                    var args = new InputBoxValidatingArgs { Text = textBox.Text };
                    validator(form, args);
                    if (args.Cancel)
                    {
                        e.Cancel = true;
                        MessageBox.Show(form, args.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                };

                var result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
                return new InputBoxResult { OK = result == DialogResult.OK, Text = textBox.Text };
            }
        }
    }
}
