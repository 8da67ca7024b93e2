/*
 * WPF user control whose constructor only builds its components via InitializeComponent.
 */
using System.Windows.Controls;

namespace PRIRORA.IP.Modules.WellSchematic
{
    public partial class Perforations : UserControl
    {
        public Perforations()
        {
            InitializeComponent();
        }
    }
}
