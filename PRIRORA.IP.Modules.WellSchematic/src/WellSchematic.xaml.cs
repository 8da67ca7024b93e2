/*
 * WPF user control built by InitializeComponent, with a data-context-changed handler whose body is
 * empty, so new data contexts trigger no work here.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRIRORA.IP.Modules.WellSchematic
{
    public partial class WellSchematic : UserControl
    {
        public WellSchematic()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
