using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UI.WinForms.Components
{
    /// <summary>The curve set that a CurveSetSelectorButton now has selected (null for none).</summary>
    public class CurveSetChangedEventArgs : EventArgs
    {
        public CurveSetChangedEventArgs(ICurveSet curveSet)
        {
            CurveSet = curveSet;
        }

        public ICurveSet CurveSet { get; private set; }
    }

    /// <summary>
    /// A toggle button that picks one curve set of its well. Pressing it drops down the well's
    /// curve sets (its context menu, which a right click also opens); picking one makes it the
    /// selected CurveSet and raises CurveSetChanged.
    /// </summary>
    public class CurveSetSelectorButton : CheckBox
    {
        public delegate void CurveSetChangedHandler(object sender, CurveSetChangedEventArgs e);

        public event CurveSetChangedHandler CurveSetChanged;

        private ICurveSet curveSet;

        public CurveSetSelectorButton()
        {
            Appearance = Appearance.Button;
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += (sender, e) => e.Cancel = !FillSelector();
            ContextMenuStrip.Closed += (sender, e) => Checked = false;
        }

        [Browsable(false)]
        public IWell Well { get; set; }

        /// <summary>The tag of the curve sets offered; empty offers them all.</summary>
        [DefaultValue("")]
        public string TagFilter { get; set; } = "";

        /// <summary>Raises CurveSetChanged when set to another curve set.</summary>
        [Browsable(false)]
        public ICurveSet CurveSet
        {
            get { return curveSet; }
            set
            {
                if (value == curveSet)
                {
                    return;
                }
                curveSet = value;
                CurveSetChanged?.Invoke(this, new CurveSetChangedEventArgs(value));
            }
        }

        /// <summary>Where the selector opens, from the button's bottom left corner.</summary>
        public Point Offset { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked && !ContextMenuStrip.Visible)
            {
                ContextMenuStrip.Show(this, new Point(Offset.X, Height + Offset.Y));
                // Nothing to offer: the selector stayed shut, so the button springs back.
                Checked = ContextMenuStrip.Visible;
            }
        }

        /// <summary>Closes the drop-down list of curve sets if it is open.</summary>
        public void HideSelector()
        {
            ContextMenuStrip.Close();
        }

        /// <summary>Lists the well's curve sets; false when there are none to offer.</summary>
        private bool FillSelector()
        {
            ContextMenuStrip.Items.Clear();
            if (Well == null)
            {
                return false;
            }
            foreach (ICurveSet set in Well.CurveSets)
            {
                ICurveSet item = set;
                ContextMenuStrip.Items.Add(new ToolStripMenuItem(item.ShortName, null, (sender, e) => CurveSet = item) { Checked = item == curveSet });
            }
            return ContextMenuStrip.Items.Count > 0;
        }
    }
}
