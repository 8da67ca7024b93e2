using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Modules.Waveforms.Classes;

// The module's small dialogs: each is a form with its fields over OK and Cancel buttons.
namespace FENVITEC.IP.Modules.Waveforms
{
    /// <summary>A dialog laid out top to bottom, with OK and Cancel at its foot.</summary>
    public class ModuleDialog : Form
    {
        private readonly FlowLayoutPanel fields = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(8) };

        public ModuleDialog(string caption, string okText, string cancelText)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 300);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36, Padding = new Padding(4) };
            var cancel = new Button { Text = cancelText, DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = okText, DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected void AddText(string text)
        {
            fields.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(330, 0), Margin = new Padding(0, 6, 0, 2) });
        }

        protected T AddField<T>(string label, T control) where T : Control
        {
            if (!string.IsNullOrEmpty(label))
                AddText(label);
            control.Width = 330;
            fields.Controls.Add(control);
            return control;
        }
    }

    /// <summary>Chooses the modes or zones that parameters are copied to.</summary>
    public class frmCopyParameters : ModuleDialog
    {
        private readonly CheckedListBox targets;

        private frmCopyParameters(string prompt, IEnumerable<string> names)
            : base("Copy Parameters", "OK", "Cancel")
        {
            targets = AddField(prompt, new CheckedListBox { CheckOnClick = true, Height = 200 });
            targets.Items.AddRange(names.Cast<object>().ToArray());
        }

        /// <summary>The modes, of those offered, that the parameters of modeName are copied to; none when cancelled.</summary>
        public static List<string> Display(string modeName, List<string> modes)
        {
            return Display("Copy the parameters of " + modeName + " to which Modes?", modes, modes);
        }

        /// <summary>The ids of the names ticked (names and ids side by side); none when cancelled.</summary>
        public static List<string> Display(string prompt, List<string> names, List<string> ids)
        {
            using (var dialog = new frmCopyParameters(prompt, names))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return new List<string>();
                return dialog.targets.CheckedIndices.Cast<int>().Select(i => ids[i]).ToList();
            }
        }
    }

    /// <summary>Asks whether a session of another tool is loaded, and whether only its parameters are taken.</summary>
    public class frmLoadSession : ModuleDialog
    {
        private readonly CheckBox parametersOnly;

        private frmLoadSession(string message)
            : base("Load Session", "Yes", "No")
        {
            AddText(message);
            parametersOnly = AddField(null, new CheckBox { Text = "Keep the current tool and load only the session's parameters" });
            ClientSize = new Size(360, 150);
        }

        /// <summary>True to load; loadParamCurves tells whether the current tool is kept and only the parameters are loaded.</summary>
        public static bool Display(ref string message, out bool loadParamCurves)
        {
            using (var dialog = new frmLoadSession(message))
            {
                bool load = dialog.ShowDialog() == DialogResult.OK;
                loadParamCurves = load && dialog.parametersOnly.Checked;
                return load;
            }
        }
    }

    /// <summary>Asks for a new mode of the tool: its name, the mask of its input curves and its number of receivers.</summary>
    public class frmAddMode : ModuleDialog
    {
        private readonly TextBox name;
        private readonly TextBox mask;
        private readonly NumericUpDown receivers;

        private frmAddMode(string curveMask)
            : base("Add Mode", "OK", "Cancel")
        {
            name = AddField("Mode name:", new TextBox());
            mask = AddField("Input curve mask:", new TextBox { Text = curveMask });
            receivers = AddField("Receivers:", new NumericUpDown { Minimum = 1, Maximum = 64, Value = 8 });
            ClientSize = new Size(360, 200);
        }

        /// <summary>True when a named mode was given; mask comes in as the default mask and goes out as the one chosen.</summary>
        public static bool Display(out string modeName, ref string curveMask, out int receiverCount)
        {
            using (var dialog = new frmAddMode(curveMask))
            {
                bool ok = dialog.ShowDialog() == DialogResult.OK && dialog.name.Text.Trim().Length > 0;
                modeName = dialog.name.Text.Trim();
                receiverCount = (int)dialog.receivers.Value;
                if (ok)
                    curveMask = dialog.mask.Text.Trim();
                return ok;
            }
        }
    }

    /// <summary>Asks for the times of the first and last samples of an array curve (its wfStart and wfStop attributes).</summary>
    public class frmEditArrayStartStop : ModuleDialog
    {
        private readonly TextBox start;
        private readonly TextBox stop;

        private frmEditArrayStartStop(ICurve curve)
            : base("Array Start and Stop - " + curve.DisplayName, "OK", "Cancel")
        {
            start = AddField("Time of the first sample (wfStart):", new TextBox { Text = curve.Attribute["wfStart"] ?? "" });
            stop = AddField("Time of the last sample (wfStop):", new TextBox { Text = curve.Attribute["wfStop"] ?? "" });
            ClientSize = new Size(360, 150);
        }

        /// <summary>Writes the times given to the curve; true when its VDL can now be edited.</summary>
        public static bool Display(ICurve curve)
        {
            using (var dialog = new frmEditArrayStartStop(curve))
            {
                double startTime, stopTime;
                if (dialog.ShowDialog() != DialogResult.OK
                    || !double.TryParse(dialog.start.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out startTime)
                    || !double.TryParse(dialog.stop.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out stopTime))
                    return false;
                curve.Attribute["wfStart"] = startTime.ToString(CultureInfo.CurrentCulture);
                curve.Attribute["wfStop"] = stopTime.ToString(CultureInfo.CurrentCulture);
                return new CurveEditMathFunctions().ValidateVDL(curve);
            }
        }
    }
}
