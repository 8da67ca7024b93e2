/*
 * WPF view user control whose constructor only builds its components via InitializeComponent.
 */
using System.Windows.Controls;

namespace PRIRORA.IP.Modules.WellSchematic.Views
{
    public partial class WellSchematicView : UserControl
    {
        public WellSchematicView()
        {
            InitializeComponent();
        }
    }
}
