/*
 * Tests two screens against the Program fixture: the selection that installs coordinate reference
 * systems from a definitions file, and the view model that corrects a well's coordinate systems.
 * Three small fakes answer the user-facing services: ChosenWells hands over preset wells, Messages
 * records message box text, and ChosenFile returns a preset file path. Utm builds WGS 84 UTM-north
 * definitions. NewWell installs both zones and makes a well whose header is in zone 31N and whose
 * path is in zone 32N. NewWindow opens the correction view model with that well already selected.
 * Each test then runs the commands in a set order and checks the header, the path curves or the
 * last message shown.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.CoordinateConversion;
using FENVITEC.IP.Events.Misc;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CoordinateConversion;
using FENVITEC.IP.Services.Interfaces.WellSelection;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel;
using ProjNet.CoordinateSystems;
using Xunit;

namespace FENVITEC.IP.UI.WPF.UserControls.Tests
{
    /// <summary>The user's choice in the well selection dialog: the wells handed to the test.</summary>
    class ChosenWells : IWellSelectionService
    {
        private readonly IWell[] chosen;

        public ChosenWells(params IWell[] chosen)
        {
            // The array is kept as given, and each selection hands over these same wells.
            this.chosen = chosen;
        }

        /// <summary>
        /// The options argument is ignored, and the list is cleared first, so the view model sees
        /// exactly the chosen wells.
        /// </summary>
        public void SelectWells(List<IWell> wells, int options)
        {
            wells.Clear();
            wells.AddRange(chosen);
        }
    }

    /// <summary>The correction window's message boxes, as the user would read them.</summary>
    class Messages : ICorrectionReporter
    {
        /// <summary>
        /// The caption is dropped, and errors carry an "Error: " prefix, so tests can tell the kind
        /// of message from the text alone.
        /// </summary>
        public readonly List<string> Shown = new List<string>();

        public void ReportError(string caption, string message)
        {
            Shown.Add("Error: " + message);
        }

        public void ReportMessage(string caption, string message)
        {
            Shown.Add(message);
        }
    }

    /// <summary>The definitions file dialog, answered with a file.</summary>
    class ChosenFile : ICoordinateDefinitionFileSelectionService
    {
        /// <summary>
        /// The path handed back from SelectFile; Result becomes OK only once SelectFile has been
        /// called.
        /// </summary>
        public string File;

        public System.Windows.Forms.DialogResult Result { get; private set; }

        public string SelectFile(string initialDirectory)
        {
            Result = System.Windows.Forms.DialogResult.OK;
            return File;
        }
    }

    public class CoordinateTests : Program
    {
        /// <summary>
        /// Traced through Utm: Utm31 has id 32631 and central meridian 3, and Utm32 has id 32632
        /// and central meridian 9.
        /// </summary>
        private static readonly CoordinateReferenceSystemDefinition Utm31 = Utm(31), Utm32 = Utm(32);

        /// <summary>A UTM zone (north) on WGS 84, as a definitions file gives it.</summary>
        private static CoordinateReferenceSystemDefinition Utm(int zone)
        {
            string name = "WGS 84 / UTM zone " + zone + "N";
            // The id is 32600 plus the zone, and the central meridian is zone * 6 - 183; for zone
            // 31 that is 31 * 6 - 183 = 3. With a false easting of 500000, a point on the central
            // meridian gets X 500000.
            return new CoordinateReferenceSystemDefinition(32600 + zone, name, "PROJCS[\"" + name + "\"," + GeographicCoordinateSystem.WGS84.WKT
                + ",PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"latitude_of_origin\",0],PARAMETER[\"central_meridian\"," + (zone * 6 - 183)
                + "],PARAMETER[\"scale_factor\",0.9996],PARAMETER[\"false_easting\",500000],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1]]");
        }

        private ICoordinateConversionService Conversion
        {
            // The service is read again from the shared container on every use, and the call
            // throws if no conversion service is registered.
            get { return ServiceContainer.Instance.GetServiceThrowIfMissing<ICoordinateConversionService>(); }
        }

        [Fact]
        public void InstallingASystemFromTheDefinitionsFileOffersItForConversionAndKeepsTheDefault()
        {
            string definitions = Path.Combine(Folder, "utm.def");
            // The file holds both zones, so browsing to it offers two systems.
            new CoordinateReferenceSystemDefinitionFile(definitions).Update(new[] { Utm31, Utm32 });
            var dialog = new ChosenFile { File = definitions };
            var selection = new InstalledCoordinateReferenceSystemsSelection(dialog);
            // Until the browse command runs, the selector offers nothing.
            Assert.Empty(selection.CrsSelector.AvailableCoordinateSystems);

            // Browsing asks ChosenFile for the path and loads the systems defined in that file.
            selection.FileSelector.BrowseCommand.Execute(null);
            selection.CrsSelector.AvailableCoordinateSystems.Single(s => s.Description == Utm32.Description).IsSelected = true;
            // Zone 32 is installed and then everything installed is uninstalled, so only zone 31
            // from the later install should remain.
            selection.CrsSelector.InstallCommand.Execute(null);
            foreach (var installed in selection.CrsSelector.InstalledCoordinateSystems)
                installed.IsSelected = true;
            selection.CrsSelector.UninstallCommand.Execute(null);
            selection.CrsSelector.AvailableCoordinateSystems.Single(s => s.Description == Utm31.Description).IsSelected = true;
            selection.CrsSelector.InstallCommand.Execute(null);
            selection.Accept();

            // After Accept the conversion service lists 4326 (long/lat) followed by 32631; 32632
            // is absent, and 4326 survives although every installed entry was selected for
            // uninstall.
            Assert.Equal(new[] { "4326 True", "32631 False" }, Conversion.GetAllReferenceSystems().Select(s => s.Id + " " + s.IsLongLat));
            // Accepting stores the chosen file's path in the user settings.
            Assert.Equal(definitions, ServiceContainer.Instance.GetService<IConfigSettingsService>().ReadSetting("CrsDefinitionFilePath"));
            // A fresh selection reads the stored path and offers both systems from the file again.
            Assert.Equal(2, new InstalledCoordinateReferenceSystemsSelection(dialog).CrsSelector.AvailableCoordinateSystems.Count);
        }

        /// <summary>A well at 3°E 52°N (WGS 84) whose grid is UTM zone 31N, with a well path given in UTM zone 32N.</summary>
        private IWell NewWell()
        {
            // Both zones are installed so that AvailableGrids includes 32631 and 32632.
            CoordinateConversionService.InstalledSystems().Update(new[] { Utm31, Utm32 });
            // Program gives the single well C-1 one curve set, Main, running from 1000 to 1010 in
            // steps of 0.5.
            var well = OpenDatabase("Coordinates", "C-1").Wells.Single();
            Assert.True(well.LoadDataFromDB());
            well.LocationInfo.UpdateLongLat(3.0, 52.0, "4326");
            // The header position is given in long/lat on WGS 84, and the grid is zone 31N.
            well.LocationInfo.GridDatumId = "32631";
            var path = well.CurveSets.Single();
            well.EastDistanceCurve = path.NewCurve("EAST");
            well.NorthDistanceCurve = path.NewCurve("NORTH");
            for (int i = 0; i < path.NumberOfDepthSamples; i++)
            {
                // East stays at 500000 in zone 32N, which is that zone's central meridian at 9°E;
                // north rises by one metre per sample.
                well.EastDistanceCurve.SetValue(500000, i);
                well.NorthDistanceCurve.SetValue(5761038 + i, i);
            }
            return well;
        }

        private WellCoordinateReferenceSystemCorrectionViewModel NewWindow(IWell well, Messages messages)
        {
            // The well selection fake hands over just this well, and the correction messages go to
            // the recorder passed in.
            var window = new WellCoordinateReferenceSystemCorrectionViewModel(Conversion, new ChosenWells(well), FENVITEC.IP.Misc.Units.Misc.GetCoordinateHelper(), null, messages);
            // Initialise receives a command that does nothing and can always run.
            window.Initialise(new CustomCommand(() => { }, () => true));
            // Selecting the wells loads C-1 into WellsForCorrection.
            window.SelectWellsCommand.Execute(null);
            return window;
        }

        [Fact]
        public void GeneratingGridPositionsFromLongitudeAndLatitudeUpdatesTheWellHeaderOnApply()
        {
            var well = NewWell();
            var refreshed = new List<IWell>();
            // Records every well for which a DBRefreshEvent is published, so the test can see that
            // applying refreshes C-1.
            Api.GetServiceThrowIfMissing<IEventAggregator>().GetEvent<DBRefreshEvent>().Subscribe(e => refreshed.Add(e.Well));
            var window = NewWindow(well, new Messages());

            window.GenerateXYCommand.Execute(null);
            // GenerateXY only stages a new grid position; the header's X stays 0 until the
            // conversion is applied.
            Assert.Equal(0, well.LocationInfo.X);
            window.ApplyConvertCommand.Execute(null);

            // At 3°E the well sits on zone 31's central meridian, so X is the false easting,
            // 500000, to three decimals.
            Assert.Equal(500000, well.LocationInfo.X, 3);
            Assert.InRange(well.LocationInfo.Y, 5760000, 5762000);
            Assert.Equal("32631", well.LocationInfo.GridDatumId);
            Assert.Contains(well, refreshed);
            // Applying clears the well's pending grid position.
            Assert.False(window.WellsForCorrection.Single().HasNewGridPosition);
        }

        [Fact]
        public void AWellPathInAnotherGridIsConvertedToTheWellsGridOnlyWithoutPendingValues()
        {
            var well = NewWell();
            var messages = new Messages();
            var window = NewWindow(well, messages);
            // The path is declared to be in zone 32N while the header grid is 32631.
            window.SelectedWellPathGrid = window.AvailableGrids.Single(g => g.Id == 32632);

            window.GenerateLongLatCommand.Execute(null);
            window.ConvertWellPathCommand.Execute(null);
            // Long/lat values generated but not applied block the path conversion and produce an
            // error message.
            Assert.StartsWith("Error: Can't convert", messages.Shown.Last());
            // Restoring the original values discards the pending values, so the second conversion
            // goes through.
            window.RestoreOriginalValuesCommand.Execute(null);
            window.ConvertWellPathCommand.Execute(null);

            Assert.Equal("All selected wells converted.", messages.Shown.Last());
            int last = well.EastDistanceCurve.NumberOfValues - 1;
            double longitude, latitude;
            Assert.True(Conversion.ConvertValue(well.EastDistanceCurve.Value(last), well.NorthDistanceCurve.Value(last),
                Conversion.ObtainCoordinateReferenceSystemDisplayObject("32631"), Conversion.ObtainCoordinateReferenceSystemDisplayObject("4326"), out longitude, out latitude));
            // Converting the last converted sample from 32631 back to 4326 gives 9°E, the meridian
            // where the path was drawn in zone 32N.
            Assert.Equal(9.0, longitude, 6);
            Assert.InRange(latitude, 51.99, 52.01);
            window.SelectedWellPathGrid = window.AvailableGrids.Single(g => g.Id == 32631);
            // When the path grid is the same as the well's grid, nothing is converted and a
            // message naming the well is shown.
            window.ConvertWellPathCommand.Execute(null);
            Assert.Contains("C-1 - Well Grid System is the same", messages.Shown.Last());
        }

        [Fact]
        public void WellsSharingANameAreEachReportedWhenTheirWellPathsCannotBeConverted()
        {
            CoordinateConversionService.InstalledSystems().Update(new[] { Utm31, Utm32 });
            // Both wells are named T-1, and Program gives them only a GR curve, with no east or
            // north path curves.
            var wells = OpenDatabase("Twins", "T-1", "T-1").Wells.ToArray();
            var messages = new Messages();
            var window = new WellCoordinateReferenceSystemCorrectionViewModel(Conversion, new ChosenWells(wells), FENVITEC.IP.Misc.Units.Misc.GetCoordinateHelper(), null, messages);
            window.Initialise(new CustomCommand(() => { }, () => true));
            window.SelectWellsCommand.Execute(null);
            window.SelectedWellPathGrid = window.AvailableGrids.Single(g => g.Id == 32632);

            window.ConvertWellPathCommand.Execute(null);

            // Each failing well gets its own line under the heading, even when the names are the
            // same.
            Assert.Equal("Error: Conversion failed for all wells:" + System.Environment.NewLine + "T-1 - Well path is not Absolute" + System.Environment.NewLine + "T-1 - Well path is not Absolute", messages.Shown.Last());
        }
    }
}
