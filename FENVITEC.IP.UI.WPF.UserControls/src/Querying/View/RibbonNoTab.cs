/*
 * Hides the ribbon's top grid row by forcing its height to zero after the template is applied.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Windows.Controls.Ribbon;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.View
{
    class RibbonNoTab : Ribbon
    {
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            //Setting row to zero height
            Grid grid = this.GetDescendants<Grid>().FirstOrDefault();
            // Row 0 is collapsed only when a grid exists and has at least one other row.
            if (grid != null && grid.RowDefinitions.Count >= 2)
            {
                grid.RowDefinitions[0].Height = new GridLength(0, GridUnitType.Pixel);
            }
        }
    }
}
