/*
 * Code-behind for a well CRS correction view. Its second constructor binds the given view model,
 * and UIElement returns the control itself.
 */
using System.Windows;
using System.Windows.Controls;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.View {
    /// <summary>
    /// Interaction logic for WellCoordinateReferenceSystemCorrectionView.xaml
    /// </summary>
    public partial class WellCoordinateReferenceSystemCorrectionView : UserControl {
        public WellCoordinateReferenceSystemCorrectionView() {
            InitializeComponent();
        }

        /// <summary>
        /// Delegates to the parameterless constructor so the markup is loaded before DataContext is
        /// set.
        /// </summary>
        public WellCoordinateReferenceSystemCorrectionView(WellCoordinateReferenceSystemCorrectionViewModel viewModel)
            : this() {
            DataContext = viewModel;
        }

        public System.Windows.UIElement UIElement {
            get { return this; }
        }
    }
}
