/*
 * Code-behind for a user control whose constructor only loads its markup; it holds no other logic.
 */
using System.Windows.Controls;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.View {
    public partial class CoordinateDefinitionFileSelector : System.Windows.Controls.UserControl {
        public CoordinateDefinitionFileSelector() {
            InitializeComponent();
        }
    }
}
