using System.Windows.Forms;
using FENVITEC.Engine3D.Viewer.Adaptors;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using DevComponents.DotNetBar;

namespace FENVITEC.Engine3D.Viewer
{
    public partial class Viewer3DPanel : UserControl
    {
        /// <summary>
        /// Represents the type of orientation the viewer should use.
        /// </summary>
        private enum OrientationType
        {
            /// <summary>
            /// Compass, Axes and None are the choices for how the viewer shows its orientation;
            /// None shows no indicator.
            /// </summary>
            Compass,
            Axes,
            None
        }
    }
}
