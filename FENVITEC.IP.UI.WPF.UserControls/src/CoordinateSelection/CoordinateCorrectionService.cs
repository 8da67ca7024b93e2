/*
 * Opens the well coordinate reference system correction window as a modal dialog. The instance
 * method delegates to the static one, so either call blocks until the window closes.
 */
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.View;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection
{
    public class CoordinateCorrectionService : ICoordinateCorrectionService
    {
        public void DisplayCoordinateCorrectionForm()
        {
            DisplayDialog();
        }

        public static void DisplayDialog()
        {
            var cs = new WellCoordinateReferenceSystemCorrectionWindow();
            var result = cs.ShowDialog();
        }
    }
}
