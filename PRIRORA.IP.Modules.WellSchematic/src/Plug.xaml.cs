/*
 * WPF user control that sets up its component tree in InitializeComponent.
 */
using System.Windows.Controls;

namespace PRIRORA.IP.Modules.WellSchematic
{
    public partial class Plug : UserControl
    {
        public Plug()
        {
            InitializeComponent();
        }
    }
}
