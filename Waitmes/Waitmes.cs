using System;
using System.Drawing;
using System.Windows.Forms;

namespace Waitmes
{
    /// <summary>The wait box: a message, a progress bar and, where the work may stop, a Cancel button.</summary>
    public class TWaitMessage : Form
    {
        public readonly Label Lbl = new Label { Left = 12, Top = 12, Width = 300, Height = 20 };
        public readonly ProgressBar ProgressBar1 = new ProgressBar { Left = 12, Top = 38, Width = 300, Height = 18 };
        public readonly Button btnCancel = new Button { Text = "Cancel", Left = 125, Top = 64, Width = 75 };

        public TWaitMessage(Control parent)
        {
            Text = "Please wait";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(324, 98);
            Controls.AddRange(new Control[] { Lbl, ProgressBar1, btnCancel });
            btnCancel.Click += (s, e) => Cancel = true;
        }

        /// <summary>Set once the user presses Cancel.</summary>
        public bool Cancel { get; set; }
    }
}

namespace Waitmes.Units
{
    /// <summary>One wait box for the program, shown, updated and closed by the long operations.</summary>
    public static class Waitmes
    {
        public static TWaitMessage FWaitMessage;

        public static TWaitMessage WaitMessage()
        {
            return FWaitMessage;
        }

        /// <summary>Shows the box (made on first call) with the message and percentage done.</summary>
        public static void DispWaitMessage(string message, int percent, bool allowCancel, bool show)
        {
            if (FWaitMessage == null || FWaitMessage.IsDisposed)
                FWaitMessage = new TWaitMessage(null);
            FWaitMessage.Lbl.Text = message;
            FWaitMessage.ProgressBar1.Value = Math.Max(0, Math.Min(100, percent));
            FWaitMessage.btnCancel.Visible = allowCancel;
            if (show && !FWaitMessage.Visible)
                FWaitMessage.Show();
            FWaitMessage.Refresh();
            Application.DoEvents();
        }

        /// <summary>Closes the box; with free, it is also disposed and the next call makes a new one.</summary>
        public static void KillWaitMessage(bool free)
        {
            if (FWaitMessage == null)
                return;
            FWaitMessage.Hide();
            if (free)
            {
                FWaitMessage.Dispose();
                FWaitMessage = null;
            }
        }
    }
}
