using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Events;

namespace FENVITEC.IP.UI.WinForms.Components.Buttons
{
    /// <summary>
    /// A button that drops down the curve sets of its well to pick one (CurveSetSelected); with
    /// ShowCreateNewSet the list ends in "New curve set...", which asks for a name and makes a
    /// set with the depths of the well's main set (CreateNewCurveSetSelected, then
    /// CreateNewCurveSetCompleted, then CurveSetSelected for the new set).
    /// </summary>
    public class CurveSetButton : Button
    {
        public delegate void CurveSetSelectedHandler(object sender, ICurveSet curveSet);

        public delegate void CurveSetCreatedHandler(object sender, CurveSetEventArgs e);

        public event CurveSetSelectedHandler CurveSetSelected;

        public event EventHandler<EventArgs> CreateNewCurveSetSelected;

        public event CurveSetCreatedHandler CreateNewCurveSetCompleted;

        public IWell Well { get; set; }

        public bool ShowCreateNewSet { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Well == null)
                return;
            var menu = new ContextMenuStrip();
            foreach (ICurveSet set in Well.CurveSets)
            {
                ICurveSet item = set;
                menu.Items.Add(item.ShortName, null, (sender, args) => CurveSetSelected?.Invoke(this, item));
            }
            if (ShowCreateNewSet)
                menu.Items.Add("New curve set...", null, (sender, args) => CreateNewSet());
            menu.Show(this, new Point(0, Height));
        }

        /// <summary>Asks for the new set's name and makes it; a name the well has already, or none, makes nothing.</summary>
        public ICurveSet CreateNewSet()
        {
            CreateNewCurveSetSelected?.Invoke(this, EventArgs.Empty);
            ICurveSet created = null;
            string name = AskName();
            ICurveSet main = Well.DefaultCurveSet;
            if (!string.IsNullOrWhiteSpace(name) && main != null && Well.FindCurveSet(name.Trim()) == null)
                created = Well.NewCurveSet(name.Trim(), main.DepthCurve.TopDepth, main.DepthCurve.BottomDepth, main.Spacing);
            CreateNewCurveSetCompleted?.Invoke(this, new CurveSetEventArgs(created));
            if (created != null)
                CurveSetSelected?.Invoke(this, created);
            return created;
        }

        private string AskName()
        {
            using (var form = new Form { Text = "New curve set", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(260, 70), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var name = new TextBox { Location = new Point(10, 10), Width = 240 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(94, 38) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, 38) };
                form.Controls.AddRange(new Control[] { name, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(FindForm()) == DialogResult.OK ? name.Text : null;
            }
        }
    }
}
