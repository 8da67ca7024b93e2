/*
 * WPF user control; construction does nothing beyond running InitializeComponent.
 */
using System.Windows.Controls;

namespace PRIRORA.IP.Modules.WellSchematic
{
    public partial class Hanger : UserControl
    {
        public Hanger()
        {
            InitializeComponent();
        }
    }
}
