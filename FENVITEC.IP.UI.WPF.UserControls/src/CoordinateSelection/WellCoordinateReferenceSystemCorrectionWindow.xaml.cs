/*
 * Window that assembles a well CRS correction view model from services and a coordinate helper,
 * then binds to it. The window passes itself to the view model as the ICorrectionReporter, so the
 * view model's errors and messages appear here as modal message boxes.
 */
using System.Windows;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CoordinateConversion;
using FENVITEC.IP.Services.Interfaces.WellSelection;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection
{
    public partial class WellCoordinateReferenceSystemCorrectionWindow: ICorrectionReporter
    {
        public WellCoordinateReferenceSystemCorrectionWindow()
        {
            ICoordinateConversionService conversionService = ServiceContainer.Instance.GetService<ICoordinateConversionService>();
            IWellSelectionService wellSelectionService = ServiceContainer.Instance.GetService<IWellSelectionService>();
            ICoordinateHelper coordinateHelper = Misc.Units.Misc.GetCoordinateHelper();
            IShowHelp showHelp = ServiceContainer.Instance.GetService<IShowHelp>();

            // The window is passed as the correction reporter, so the view model's reports come
            // back to ReportError and ReportMessage.
            var wellCrsCorrectionViewModel = new WellCoordinateReferenceSystemCorrectionViewModel(conversionService, wellSelectionService,
                                                                                                  coordinateHelper, showHelp, this);
            // The close command's predicate always returns true, so the command is always
            // executable and closes this window.
            wellCrsCorrectionViewModel.Initialise(new CustomCommand(this.Close, () => true));
            // DataContext is assigned before InitializeComponent, so the view model is already in
            // place when the markup loads.
            this.DataContext = wellCrsCorrectionViewModel;

            InitializeComponent();
        }

        /// <summary>
        /// Shows a modal message box with an OK button and an error icon.
        /// </summary>
        public void ReportError(string caption, string message) {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public void ReportMessage(string caption, string message) {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
