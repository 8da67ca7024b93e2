/*
 * WPF user control; the constructor only calls InitializeComponent to build it.
 */
using System.Windows.Controls;

namespace PRIRORA.IP.Modules.WellSchematic
{
    public partial class Tubing: UserControl
    {
        public Tubing()
        {
            InitializeComponent();
        }
    }
}
