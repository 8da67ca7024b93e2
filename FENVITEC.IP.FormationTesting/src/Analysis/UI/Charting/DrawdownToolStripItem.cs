/*
 * A toolbar button bound to one drawdown that can be clicked only while that drawdown is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FENVITEC.IP.FormationTesting.Analysis;
using FENVITEC.IP.FormationTesting.Analysis.Data;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
	public class DrawdownToolStripItem : ToolStripButton
	{
		private Drawdown _drawdown = null;

		public DrawdownToolStripItem(string label, Drawdown drawdown, EventHandler onClick) : base(label)
		{
			this.Drawdown = drawdown;
			this.Enabled = drawdown.IsSet;
			this.TextAlign = ContentAlignment.MiddleCenter;
			// A label of "2" gives the tooltip "Drawdown #2".
			this.ToolTipText = string.Format("Drawdown #{0}", label);
			this.Click += onClick;
		}

		public Drawdown Drawdown
		{
			get { return _drawdown; }
			set
			{
				_drawdown = value;
				// Enabled is re-read on each assignment, so a drawdown swapped in later enables or
				// disables the button; a null value throws here.
				this.Enabled = _drawdown.IsSet;
			}
		}
	}
}
