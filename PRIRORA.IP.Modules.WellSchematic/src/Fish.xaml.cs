/*
 * WPF user control that only calls InitializeComponent when constructed.
 */
using System.Windows.Controls;

namespace PRIRORA.IP.Modules.WellSchematic
{
    public partial class Fish : UserControl
    {
        public Fish()
        {
            InitializeComponent();
        }
    }
}
