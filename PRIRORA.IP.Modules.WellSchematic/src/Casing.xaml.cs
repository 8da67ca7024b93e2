/*
 * WPF user control whose constructor builds its component tree through InitializeComponent.
 */
using System.Windows.Controls;

namespace PRIRORA.IP.Modules.WellSchematic
{
    public partial class Casing : UserControl
    {
        public Casing()
        {
            InitializeComponent();
        }
    }
}
