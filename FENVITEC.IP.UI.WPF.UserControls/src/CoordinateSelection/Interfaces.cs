using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Services.Interfaces.CoordinateConversion;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection
{
    /// <summary>Asks the user for a coordinate definition file.</summary>
    public interface ICoordinateDefinitionFileSelectionService
    {
        /// <summary>How the last SelectFile ended.</summary>
        DialogResult Result { get; }

        /// <summary>The file chosen; an empty string when the user chose none.</summary>
        string SelectFile(string initialDirectory);
    }
}

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel
{
    /// <summary>Tells the user how a correction went (the correction window's message boxes).</summary>
    public interface ICorrectionReporter
    {
        void ReportError(string caption, string message);

        void ReportMessage(string caption, string message);
    }

    public interface ICoordinateDefinitionFileSelectorViewModel
    {
        ICommand BrowseCommand { get; }

        string DefinitionFilePath { get; set; }
    }

    public interface ICoordinateReferenceSystemSelectorViewModel
    {
        ObservableCollection<CoordinateReferenceSystemDefinitionViewModel> AvailableCoordinateSystems { get; }

        ObservableCollection<CoordinateReferenceSystemDefinitionViewModel> InstalledCoordinateSystems { get; }

        ICommand InstallCommand { get; }

        ICommand UninstallCommand { get; }
    }
}

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.View
{
    /// <summary>The control that chooses the installed coordinate reference systems, as its host dialog sees it.</summary>
    public interface ICoordinateReferenceSystemSelection
    {
        /// <summary>Raised when the user tabs out of the installed systems towards the Browse button.</summary>
        event EventHandler TabExit;

        UIElement UIElement { get; }

        void FocusOnInstalledCoordinateSystemsGrid();

        void FocusOnDefinitionsFileBrowseButton();
    }
}

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.Model
{
    /// <summary>Where a well's path curves place it: nowhere, as offsets from the well, or absolutely.</summary>
    public enum WellPathType
    {
        None,
        Offset,
        Absolute
    }

    /// <summary>A well in the correction window, with the positions proposed for it.</summary>
    public interface IWellCoordinateWrapper
    {
        Wellbore WrappedWell { get; }

        string DisplayName { get; set; }

        IWellLocation LocationInfo { get; }

        string Geodatum { get; set; }

        string NewGeodatum { get; set; }

        string NewGeodatumId { get; }

        string CurrentLongitude { get; }

        string CurrentLatitude { get; }

        string NewLongitude { get; set; }

        string NewLatitude { get; set; }

        string GridSystem { get; set; }

        string NewGridSystem { get; set; }

        string NewGridSystemId { get; }

        double CurrentX { get; }

        double CurrentY { get; }

        double NewX { get; }

        double NewY { get; }

        bool IsSelected { get; set; }

        WellPathType WellPathType { get; }

        bool HasNewGridPosition { get; set; }

        bool HasNewGeographicPosition { get; set; }

        void UpdateCoordinateReferenceSystem(ICoordinateReferenceSystemDisplayObject value);

        void SetNewGeographic(ICoordinateReferenceSystemDisplayObject value, double latitude, double longitude);

        void ApplyNewGeographicPosition(ICoordinateHelper helper);

        void SetNewGridPosition(ICoordinateReferenceSystemDisplayObject value, double x, double y);

        void ApplyNewGridPosition();

        bool GetGeographicPositionForConversion(out string geoId, out double latitude, out double longitude);

        bool GetGeographicIdToConvertTo(out string geoId);

        bool GetGridIdToConvertTo(out string gridId);

        bool GetGridPositionForConversion(out string gridId, out double x, out double y);

        void Reset();
    }
}
