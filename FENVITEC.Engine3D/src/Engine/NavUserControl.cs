/*
 * Creates four RepeatButtons in its constructor and on each layout places them on a three by three
 * grid: up in the top middle cell, left and right at the ends of the middle row, down in the
 * bottom middle. Assigning View3DCommands binds each button to one navigation command.
 */
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.Engine.Viewer;

namespace FENVITEC.Engine3D.Viewer
{
    /// <summary>
    /// The four navigation buttons of a 3D view, set in a cross; each runs its navigation command
    /// of View3DCommands.
    /// </summary>
    public class NavUserControl : UserControl
    {
        private FENVITEC.Engine3D.Command.View _view3DCommands;

        public NavUserControl()
        {
            NavUpButton = AddButton("^");
            NavDownButton = AddButton("v");
            NavLeftButton = AddButton("<");
            NavRightButton = AddButton(">");
        }

        public RepeatButton NavUpButton { get; private set; }

        public RepeatButton NavDownButton { get; private set; }

        public RepeatButton NavLeftButton { get; private set; }

        public RepeatButton NavRightButton { get; private set; }

        /// <summary>
        /// Null leaves the buttons without commands.
        /// </summary>
        public FENVITEC.Engine3D.Command.View View3DCommands
        {
            get { return _view3DCommands; }
            set
            {
                _view3DCommands = value;
                // A null View clears every button's command, so none keeps a command of an earlier
                // View.
                NavUpButton.Command = value == null ? null : value.NavButtonUp;
                NavDownButton.Command = value == null ? null : value.NavButtonDown;
                NavLeftButton.Command = value == null ? null : value.NavButtonLeft;
                NavRightButton.Command = value == null ? null : value.NavButtonRight;
            }
        }

        private RepeatButton AddButton(string text)
        {
            var button = new RepeatButton { Text = text };
            Controls.Add(button);
            return button;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Layout can run while the constructor is still adding buttons; NavRightButton is
            // assigned last, so once it is set all four exist.
            if (NavRightButton == null)
                return;
            // Integer division: a 100 by 50 control gives 33 by 16 cells, leaving one column on
            // the right and two rows at the bottom empty.
            int w = Width / 3, h = Height / 3;
            NavUpButton.Bounds = new Rectangle(w, 0, w, h);
            NavLeftButton.Bounds = new Rectangle(0, h, w, h);
            NavRightButton.Bounds = new Rectangle(2 * w, h, w, h);
            NavDownButton.Bounds = new Rectangle(w, 2 * h, w, h);
        }
    }
}
