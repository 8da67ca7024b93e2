using System.Windows.Forms;

namespace DALDELIO.Common.Controls.WinForms.MultiPane
{
    /// <summary>One page of a <see cref="MultiPaneControl"/>: a panel that fills the control when it is the selected page.</summary>
    public class MultiPanePage : Panel
    {
        public MultiPanePage()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>A stack of pages of which only the selected one shows, as the pages of a wizard.</summary>
    public class MultiPaneControl : Control
    {
        private MultiPanePage selectedPage;

        public MultiPaneControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>The page that shows; the others are hidden. Null until a page is selected.</summary>
        public MultiPanePage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                foreach (Control control in Controls)
                {
                    control.Visible = control == value;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Visible = e.Control == selectedPage;
        }
    }
}
