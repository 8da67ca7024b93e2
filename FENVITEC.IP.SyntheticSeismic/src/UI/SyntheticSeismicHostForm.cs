using System.Windows.Forms;

namespace FENVITEC.IP.SyntheticSeismic.UI
{
    /// <summary>
    /// The form that hosts a synthetic seismic panel: it takes the panel's title and smallest
    /// size, closes when the panel asks, passes its focus on, and closes only when the panel
    /// agrees, which then lets itself go.
    /// </summary>
    public class SyntheticSeismicHostForm : Form
    {
        private readonly ISyntheticSeismicBaseControl panel;

        public SyntheticSeismicHostForm(ISyntheticSeismicBaseControl panel)
        {
            this.panel = panel;
            var control = (Control)panel;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = control.Size;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            panel.CloseHost = Close;
            panel.SetHostTitle = title => Text = title;
            panel.SetHostMinimumSize = (width, height) => MinimumSize = SizeFromClientSize(new System.Drawing.Size(width, height));
            Activated += (sender, e) => panel.SetParentFocus(true);
            Deactivate += (sender, e) => panel.SetParentFocus(false);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            panel.Initialize();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!panel.CanClose())
                e.Cancel = true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            panel.Close();
            base.OnFormClosed(e);
        }
    }

    /// <summary>The Generate Time Curve panel in its host form: the module the program's menu opens.</summary>
    public class GenerateTimeCurveForm : SyntheticSeismicHostForm
    {
        public GenerateTimeCurveForm()
            : base(new GenerateTimeCurveControl())
        {
        }
    }
}
