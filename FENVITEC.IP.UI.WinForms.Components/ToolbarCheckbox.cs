using System;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms.Components
{
    /// <summary>A check box on a tool strip.</summary>
    public class ToolbarCheckbox : ToolStripControlHost
    {
        public ToolbarCheckbox(string text)
            : base(new CheckBox { Text = text, AutoSize = true, BackColor = System.Drawing.Color.Transparent })
        {
            // Re-raises the inner check box's event with this tool strip item as sender, so
            // handlers never see the CheckBox itself.
            CheckBox.CheckedChanged += (sender, e) => CheckedChanged?.Invoke(this, e);
        }

        public CheckBox CheckBox
        {
            get { return (CheckBox)Control; }
        }

        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }

        public event EventHandler CheckedChanged;
    }
}
