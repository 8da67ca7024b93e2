/*
 * Backs a WPF screen that corrects the coordinate reference systems of a user-chosen set of wells.
 * Wells are wrapped in IWellCoordinateWrapper rows. The user ticks rows and then either relabels
 * their CRS, proposes new geographic or grid positions through the conversion service, or converts
 * whole well-path curves in place. Proposed positions stay on the wrappers until ApplyConversions
 * writes them and publishes a DBRefreshEvent per changed well, or RestoreOriginalValues resets
 * them. Initialise must run before any binding or command use, since it builds the CRS lists, the
 * well collection and all commands.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.CoordinateConversion;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Database;
using FENVITEC.IP.Database.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Events.Misc;
using FENVITEC.IP.Project.Services.ConfigurationService;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CoordinateConversion;
using FENVITEC.IP.Services.Interfaces.WellSelection;
using FENVITEC.IP.Services.WellSelection;
using FENVITEC.IP.UI.Services.Dialogs.Validation;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.WPF.Services.Dialogs;
using FENVITEC.IP.UI.WPF.Services.Validation;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.Model;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.View;
using Resources;
using PRIRORA.Common.EventAggregation;
using PRIRORA.Common.WPF.Utils;
using PRIRORA.Common.WPF.Validation;
using PRIRORA.Common.WPF.Validation.Rules;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel
{
    /// <summary>
    /// View model for the CRS correction control. Every command is always executable, so each
    /// handler checks its own preconditions and reports problems through correctionReporter or
    /// returns silently.
    /// </summary>
    public class WellCoordinateReferenceSystemCorrectionViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Sentinel "no choice" entry placed first in both CRS lists. Comparisons against it use
        /// reference equality, because == on interface-typed values compares references, so only
        /// this exact instance counts as "nothing selected".
        /// </summary>
        private readonly ICoordinateReferenceSystemDisplayObject nullCoordinateReferenceSystemDisplayObject =
            new CoordinateReferenceSystemDisplayObject { Id = -9999, DisplayText = string.Empty };
        private const string crsUnspecifiedDisplayText = "Unspecified";
        private const string invalidCoordinateDisplayText = "N/A";

        private readonly ICoordinateConversionService conversionService;
        private readonly IWellSelectionService wellListService;
        private readonly ICoordinateHelper coordinateHelper;
        private readonly IShowHelp showHelpService;
        private readonly ICorrectionReporter correctionReporter;
        /// <summary>
        /// Lists bound to the CRS pickers, filled once by InitialiseDatums and split by IsLongLat.
        /// </summary>
        private ObservableCollection<ICoordinateReferenceSystemDisplayObject> availableGeodatum;
        private ObservableCollection<ICoordinateReferenceSystemDisplayObject> availableGrids;
        private ObservableCollection<IWellCoordinateWrapper> wellsForCorrection;
        /// <summary>
        /// Picker selections; the label and well-path fields start at the sentinel, while
        /// selectedCurrentGeodatum starts null, and both states mean "not chosen".
        /// </summary>
        private ICoordinateReferenceSystemDisplayObject selectedCurrentGeodatum;
        private ICoordinateReferenceSystemDisplayObject selectedGeodatumLabel;
        private ICoordinateReferenceSystemDisplayObject selectedGridLabel;
        private ICoordinateReferenceSystemDisplayObject selectedWellPathGrid;

        /// <summary>
        /// Only stores the services; nothing is usable until Initialise is called.
        /// </summary>
        public WellCoordinateReferenceSystemCorrectionViewModel(ICoordinateConversionService conversionService,
            IWellSelectionService wellListService,
            ICoordinateHelper coordinateHelper,
            IShowHelp showHelpService,
            ICorrectionReporter correctionReporter)
        {
            this.conversionService = conversionService;
            this.wellListService = wellListService;
            this.coordinateHelper = coordinateHelper;
            this.showHelpService = showHelpService;
            this.correctionReporter = correctionReporter;
        }

        public void Initialise(ICommand closeCommand)
        {
            CloseCommand = closeCommand;
            // Datums are built before the well collection and commands, so the pickers already
            // have their sentinel selections when commands first become available.
            InitialiseDatums();
            WellsForCorrection = new ObservableCollection<IWellCoordinateWrapper>();
            InitialiseCommands();
        }

        private void InitialiseDatums()
        {
            // The reference systems are materialised once, so the service is queried a single time
            // for both filtered lists.
            var availableReferenceSystems = conversionService.GetAllReferenceSystems().ToList();
            availableGeodatum = new ObservableCollection<ICoordinateReferenceSystemDisplayObject>(availableReferenceSystems.Where(crs => crs.IsLongLat));
            availableGrids = new ObservableCollection<ICoordinateReferenceSystemDisplayObject>(availableReferenceSystems.Where(crs => !crs.IsLongLat));
            // Index 0 of each list is the blank sentinel, so a picker can show "no selection"
            // without holding null.
            availableGeodatum.Insert(0, nullCoordinateReferenceSystemDisplayObject);
            availableGrids.Insert(0, nullCoordinateReferenceSystemDisplayObject);

            // SelectedCurrentGeodatum is deliberately not set here and so stays null until the
            // user picks one.
            selectedGeodatumLabel = nullCoordinateReferenceSystemDisplayObject;
            selectedGridLabel = nullCoordinateReferenceSystemDisplayObject;
            selectedWellPathGrid = nullCoordinateReferenceSystemDisplayObject;
        }

        /// <summary>
        /// Each command pairs a handler with a CanExecute that always returns true. Enabling never
        /// changes, so guards live inside the handlers.
        /// </summary>
        private void InitialiseCommands()
        {
            SelectWellsCommand = new CustomCommand(SelectWells, () => true);
            SelectAllCommand = new CustomCommand(SelectAllWells, () => true);
            DeselectAllCommand = new CustomCommand(DeselectAllWells, () => true);
            SelectHighlightedWellsCommand = new CustomCommandWithParameter<IEnumerable>(SelectHighlightedWells, () => true);
            DeselectHighlightedWellsCommand = new CustomCommandWithParameter<IEnumerable>(DeselectHighlightedWells, () => true);
            ApplyRelabelCommand = new CustomCommand(ApplyRelabelling, () => true);
            ConvertGeodatumCommand = new CustomCommand(ConvertCoordinates, () => true);
            GenerateLongLatCommand = new CustomCommand(GenerateLongLatFromXY, () => true);
            GenerateXYCommand = new CustomCommand(GenerateXYFromLongLat, () => true);
            RestoreOriginalValuesCommand = new CustomCommand(RestoreOriginalValues, () => true);
            ConvertWellPathCommand = new CustomCommand(ConvertWellPathCoordinates, () => true);
            ApplyConvertCommand = new CustomCommand(ApplyConversions, () => true);
            HelpCommand = new CustomCommand(DisplayHelp, () => true);
        }

        /// <summary>
        /// True if any selected well holds an unapplied geographic or grid position. Unselected
        /// wells are ignored even if they hold proposals, which is what gates relabelling and
        /// well-path conversion.
        /// </summary>
        private bool HasProposedValues()
        {
            var selectedWells = WellsForCorrection.Where(well => well.IsSelected);
            foreach (var well in selectedWells)
            {
                if (well.HasNewGeographicPosition || well.HasNewGridPosition)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Overwrites the CRS label of each selected well without changing any coordinate values.
        /// </summary>
        private void ApplyRelabelling()
        {
            // Refused while proposals exist, because a relabel would change the meaning of values
            // that were computed against the old CRS.
            if (HasProposedValues())
            {
                correctionReporter.ReportError("Relabel", "Can't relabel when there are changed values, apply or restore changes first");
                return;
            }

            // If both a geodatum and a grid label are chosen, both are applied to each selected
            // well, geodatum first, then grid.
            if (SelectedGeodatumLabel != null && SelectedGeodatumLabel != nullCoordinateReferenceSystemDisplayObject)
            {
                var wellsToRelabel = WellsForCorrection.Where(well => well.IsSelected).ToList();
                wellsToRelabel.ForEach(well => well.UpdateCoordinateReferenceSystem(SelectedGeodatumLabel));
            }

            if (SelectedGridLabel != null && SelectedGridLabel != nullCoordinateReferenceSystemDisplayObject)
            {
                var wellsToRelabel = WellsForCorrection.Where(well => well.IsSelected).ToList();
                wellsToRelabel.ForEach(well => well.UpdateCoordinateReferenceSystem(SelectedGridLabel));
            }

            // Raising a change for the whole collection makes bindings re-read the rows after the
            // wrapper labels changed.
            OnPropertyChanged("WellsForCorrection");
        }

        /// <summary>
        /// Proposes a geographic position for each selected well by converting its current grid E/N
        /// into the geographic CRS the wrapper nominates.
        /// </summary>
        private void GenerateLongLatFromXY()
        {
            var selectedWells = WellsForCorrection.Where(well => well.IsSelected).ToList();
            selectedWells.ForEach(well =>
            {
                // A well is skipped silently unless both the grid position and the target
                // geographic id are available and both ids are non-empty.
                if (well.GetGridPositionForConversion(out var gridId, out var currentGridE, out var currentGridN)
                    && well.GetGeographicIdToConvertTo(out var geographicId)
                    && !string.IsNullOrEmpty(gridId)
                    && !string.IsNullOrEmpty(geographicId))
                {
                    var geographicReferenceSystem = conversionService.ObtainCoordinateReferenceSystemDisplayObject(geographicId);
                    var sourceReferenceSystem = conversionService.ObtainCoordinateReferenceSystemDisplayObject(gridId);
                    // A well is also skipped if either CRS is undefined, so an undefined datum
                    // never produces a proposal.
                    if (!conversionService.IsDatumUndefined(geographicReferenceSystem) && !conversionService.IsDatumUndefined(sourceReferenceSystem))
                    {
                        // The conversion yields longitude then latitude, while SetNewGeographic
                        // takes latitude then longitude, hence the swapped order on the next call.
                        conversionService.ConvertValue(currentGridE, currentGridN,
                            sourceReferenceSystem, geographicReferenceSystem,
                            out var convertedLong, out var convertedLat);
                        well.SetNewGeographic(geographicReferenceSystem, convertedLat, convertedLong);
                    }
                }
            });

            OnPropertyChanged("WellsForCorrection");
        }

        /// <summary>
        /// Mirror of GenerateLongLatFromXY: proposes grid E/N for each selected well from its
        /// current latitude/longitude, with the same silent skips for missing ids or undefined
        /// datums.
        /// </summary>
        private void GenerateXYFromLongLat()
        {
            var selectedWells = WellsForCorrection.Where(well => well.IsSelected).ToList();
            selectedWells.ForEach(well =>
            {
                if (well.GetGeographicPositionForConversion(out var geographicId, out var currentLatitude, out var currentLongitude)
                    && well.GetGridIdToConvertTo(out var gridId)
                    && !string.IsNullOrEmpty(geographicId)
                    && !string.IsNullOrEmpty(gridId))
                {
                    var targetSystem = conversionService.ObtainCoordinateReferenceSystemDisplayObject(gridId);
                    var sourceSystem = conversionService.ObtainCoordinateReferenceSystemDisplayObject(geographicId);
                    if (!conversionService.IsDatumUndefined(sourceSystem) && !conversionService.IsDatumUndefined(targetSystem))
                    {
                        // Longitude is passed as the X input and latitude as the Y input, and the
                        // outputs are easting and northing.
                        conversionService.ConvertValue(currentLongitude, currentLatitude, sourceSystem, targetSystem, out var convertedE, out var convertedN);
                        well.SetNewGridPosition(targetSystem, convertedE, convertedN);
                    }
                }
            });

            OnPropertyChanged("WellsForCorrection");
        }

        /// <summary>
        /// Resets every well in the list, selected or not, discarding their proposed values.
        /// </summary>
        private void RestoreOriginalValues()
        {
            var wellsToReset = WellsForCorrection;
            wellsToReset.ToList().ForEach(well => well.Reset());
        }

        /// <summary>
        /// Hands the current wells to the well selection service as a preselection, then rebuilds
        /// the rows from that same list.
        /// </summary>
        private void SelectWells()
        {
            // WrappedWell is cast to IWell so the list can be passed to the selection service and
            // iterated afterwards.
            var wellsToSelect = WellsForCorrection.Select(well => well.WrappedWell).Cast<IWell>().ToList();
            wellListService.SelectWells(wellsToSelect, 0);
            WellsForCorrection.Clear();
            // The collection is rebuilt from whatever the list holds once the selection call
            // returns. Each row gets a fresh wrapper, so any selection flags and proposed values
            // on the old rows are dropped.
            wellsToSelect.ForEach(well =>
            {
                var wellCoordinateWrapper = new WellCoordinateWrapper(well as Wellbore, conversionService);
                // Subscribing lets SelectedWellsCount refresh whenever any row's IsSelected
                // changes.
                wellCoordinateWrapper.PropertyChanged += ModelPropertyChanged;
                WellsForCorrection.Add(wellCoordinateWrapper);
            });

            // Both counts are computed properties with no backing field, so they must be raised
            // explicitly after the rebuild.
            OnPropertyChanged("TotalWellsCount");
            OnPropertyChanged("SelectedWellsCount");
        }

        /// <summary>
        /// Setting IsSelected on each row raises the row's own PropertyChanged, and through
        /// ModelPropertyChanged that keeps SelectedWellsCount current.
        /// </summary>
        private void SelectAllWells()
        {
            WellsForCorrection.ToList().ForEach(currentWell => currentWell.IsSelected = true);
        }

        private void DeselectAllWells()
        {
            WellsForCorrection.ToList().ForEach(currentWell => currentWell.IsSelected = false);
        }

        /// <summary>
        /// highlightedRows is the grid's highlighted items. Each item is cast to
        /// IWellCoordinateWrapper, so a row of any other type makes the cast throw.
        /// </summary>
        private void SelectHighlightedWells(IEnumerable highlightedRows)
        {
            var wellsToSelect = highlightedRows.Cast<IWellCoordinateWrapper>();
            wellsToSelect.ToList().ForEach(well => well.IsSelected = true);
        }

        private void DeselectHighlightedWells(IEnumerable highlightedRows)
        {
            var wellsToDeselect = highlightedRows.Cast<IWellCoordinateWrapper>();
            wellsToDeselect.ToList().ForEach(well => well.IsSelected = false);
        }

        /// <summary>
        /// Proposes, for each selected well, its geographic position re-expressed in
        /// SelectedCurrentGeodatum.
        /// </summary>
        private void ConvertCoordinates()
        {
            // Without a chosen target datum there is nothing to convert to, so the method returns
            // without reporting anything.
            if (SelectedCurrentGeodatum == null || SelectedCurrentGeodatum == nullCoordinateReferenceSystemDisplayObject)
            {
                return;
            }

            var wellsSelected = WellsForCorrection.Where(well => well.IsSelected).ToList();
            wellsSelected.ForEach(well =>
            {
                // The well's current geographic id is parsed as an integer to compare with the
                // target's Id. Wells already in the target datum, or without a geographic
                // position, are left unchanged.
                if (well.GetGeographicPositionForConversion(out var currentGeographicId, out var currentLongitude, out var currentLatitude) &&
                    SelectedCurrentGeodatum.Id != Convert.ToInt32(currentGeographicId))
                {
                    var currentSystem = conversionService.ObtainCoordinateReferenceSystemDisplayObject(currentGeographicId);
                    // Unlike the generate methods, this path does not check IsDatumUndefined on
                    // either system before converting.
                    conversionService.ConvertValue(currentLatitude, currentLongitude, currentSystem, SelectedCurrentGeodatum,
                        out var convertedLongitude, out var convertedLatitude);
                    well.SetNewGeographic(SelectedCurrentGeodatum, convertedLatitude, convertedLongitude);
                }
            });

            OnPropertyChanged("WellsForCorrection");
        }

        /// <summary>
        /// Commits proposals on selected wells to the underlying wells, then notifies the rest of
        /// the application once per changed well.
        /// </summary>
        private void ApplyConversions()
        {
            // A set is used so a well with both a geographic and a grid proposal is published only
            // once.
            var changedWells = new HashSet<IWellCoordinateWrapper>();
            foreach (var well in wellsForCorrection.Where(well => well.IsSelected))
            {
                if (well.HasNewGeographicPosition)
                {
                    well.ApplyNewGeographicPosition(coordinateHelper);
                    changedWells.Add(well);
                }

                if (well.HasNewGridPosition)
                {
                    well.ApplyNewGridPosition();
                    changedWells.Add(well);
                }
            }

            // The refresh event is published after all wells are applied, so listeners never see a
            // half-applied batch. The aggregator is looked up from the global service container
            // rather than injected.
            foreach (var well in changedWells)
            {
                var eventArgs = new WellEventArgs((IWell)well.WrappedWell);
                var _eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
                _eventAggregator.GetEvent<DBRefreshEvent>().Publish(eventArgs);
            }
        }

        /// <summary>
        /// Rewrites the east/north well-path curves of selected wells. Their values are read as
        /// being in SelectedWellPathGrid and are converted into each well's own grid system.
        /// </summary>
        private void ConvertWellPathCoordinates()
        {
            // An empty well list returns without any message, and so does a list where no wells
            // are selected, because both result lists stay empty.
            if (!wellsForCorrection.Any())
            {
                return;
            }

            if (HasProposedValues())
            {
                correctionReporter.ReportError("Well Path Conversion", "Can't convert wellpath coordinates when there are changed values, apply or restore changes first");
                return;
            }

            // The well-path CRS must be a real, defined choice, and the internal overload relies
            // on that because it dereferences SelectedWellPathGrid.
            if (SelectedWellPathGrid == null || SelectedWellPathGrid == nullCoordinateReferenceSystemDisplayObject || conversionService.IsDatumUndefined(SelectedWellPathGrid))
            {
                correctionReporter.ReportError("Well Path Conversion", "No grid system selected");
                return;
            }

            // A geographic CRS is rejected because the curves hold grid distances.
            if (SelectedWellPathGrid.IsLongLat)
            {
                correctionReporter.ReportError("Well Path Conversion", "The selected CRS is not a valid grid system");
                return;
            }

            var convertedCount = new List<string>();
            // Pairs of DisplayName and reason. Wells sharing a name are each listed.
            var conversionFaiures = new List<KeyValuePair<string, string>>();
            // Wells are processed independently: one well's failure does not stop the others, and
            // each outcome is recorded by DisplayName.
            var selectedWells = WellsForCorrection.Where(well => well.IsSelected);
            foreach (var well in selectedWells)
            {
                // Only Absolute well paths are converted; any other type is recorded as a failure
                // without touching its curves.
                if (well.WellPathType != WellPathType.Absolute)
                {
                    conversionFaiures.Add(new KeyValuePair<string, string>(well.DisplayName, "Well path is not Absolute"));
                    continue;
                }

                // An empty string from the overload means success, and any other text is the
                // failure reason.
                string errorMsg = ConvertWellPathCoordinates((IWell)well.WrappedWell);

                if (string.IsNullOrEmpty(errorMsg))
                {
                    convertedCount.Add(well.DisplayName);
                    continue;
                }

                conversionFaiures.Add(new KeyValuePair<string, string>(well.DisplayName, errorMsg));
            }

            // Each failure becomes one line such as "Well A - Missing East or North distance
            // curve".
            string errorMessages = string.Join(Environment.NewLine, conversionFaiures.Select(kvp => $"{kvp.Key} - {kvp.Value}"));
            // With successes A and failure B the user gets an error listing A under converted and
            // B with its reason. All successes give a plain message, and all failures give a
            // single error.
            if (convertedCount.Any())
            {
                if (conversionFaiures.Any())
                {
                    string message = $"Well(s) converted:{Environment.NewLine}{string.Join(Environment.NewLine, convertedCount)}{Environment.NewLine}{Environment.NewLine}Conversion failed for the following well(s):{Environment.NewLine}{errorMessages}";
                    correctionReporter.ReportError("Well Path Conversion", message);
                }
                else
                {
                    correctionReporter.ReportMessage("Well Path Conversion", "All selected wells converted.");
                }
            }
            else if (conversionFaiures.Any())
            {
                correctionReporter.ReportError("Well Path Conversion", $"Conversion failed for all wells:{Environment.NewLine}{errorMessages}");
            }
        }

        /// <summary>
        /// Converts one well's full east/north curves in place and returns an empty string on
        /// success or a reason text without changing the curves. The caller must already have
        /// validated SelectedWellPathGrid.
        /// </summary>
        internal string ConvertWellPathCoordinates(IWell well)
        {
            var eastDistanceCurve = well.EastDistanceCurve;
            var northDistanceCurve = well.NorthDistanceCurve;
            if (eastDistanceCurve == null || northDistanceCurve == null)
            {
                return "Missing East or North distance curve";
            }

            // The target system is the well's own grid datum; a missing id or an undefined datum
            // stops the conversion before any curve is read.
            var wellGrid = conversionService.ObtainCoordinateReferenceSystemDisplayObject(well.LocationInfo.GridDatumId);
            if (string.IsNullOrEmpty(well.LocationInfo.GridDatumId) || conversionService.IsDatumUndefined(wellGrid))
            {
                return "Well Grid System is undefined";
            }

            // Matching Ids mean the source and target are the same system, so the curves are left
            // as they are and this counts as a failure with an explanatory reason.
            if (wellGrid.Id == SelectedWellPathGrid.Id)
            {
                return "Well Grid System is the same as the Well Path Grid System, no conversion required";
            }

            // A well labelled with a geographic CRS has no grid to convert into.
            if (wellGrid.IsLongLat)
            {
                return "Well does not have a valid Grid System";
            }

            // The sample count comes from the depth curve of the east curve's curve set, and both
            // curves are read over that same range.
            var curveSet = eastDistanceCurve.CurveSet;
            var length = curveSet.DepthCurve.NumberOfValues;
            // Depth indices count from 0: the whole curve is read from its first sample, and the
            // converted values are written back to the positions they were read from.
            const int depthOriginIndex = 0;

            var eastValues = eastDistanceCurve.GetValues(depthOriginIndex, length, curveSet);
            var northValues = northDistanceCurve.GetValues(depthOriginIndex, length, curveSet);

            // East and north samples are paired by index into conversion requests, all tagged with
            // SelectedWellPathGrid as the source. Zip stops at the shorter sequence if the counts
            // ever differ.
            var coordinateToConvert = eastValues.Zip(northValues,
                (x, y) => new CoordinateConversionObject { SourceXCoordinate = x, SourceYCoordinate = y, SourceCoordinateSystem = SelectedWellPathGrid });

            // Materialised once so the X and Y projections below read the same conversion results.
            var conversions = conversionService.BulkConvert(coordinateToConvert, wellGrid).ToList();
            eastValues = conversions.Select(conversion => conversion.ConvertedX).ToArray();
            northValues = conversions.Select(conversion => conversion.ConvertedY).ToArray();

            // Converted values overwrite the original samples over the same range that was read;
            // nothing here persists them or raises an event.
            eastDistanceCurve.SetValues(depthOriginIndex, eastValues, length);
            northDistanceCurve.SetValues(depthOriginIndex, northValues, length);
            return string.Empty;
        }

        /// <summary>
        /// Opens the help topic for this screen through the injected help service, using a fixed
        /// topic id.
        /// </summary>
        public void DisplayHelp()
        {
            const short CorrectReferenceSystems_HelpId = 955;
            showHelpService.Display(CorrectReferenceSystems_HelpId);
        }

        /// <summary>
        /// Only selection changes affect a property of this view model; other row changes are
        /// ignored here.
        /// </summary>
        private void ModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                OnPropertyChanged("SelectedWellsCount");
            }
        }

        /// <summary>
        /// Exposed as strings for direct display, and read from WellsForCorrection, so Initialise
        /// must have run before binding.
        /// </summary>
        public string TotalWellsCount => WellsForCorrection.Count.ToString();

        /// <summary>
        /// Recounted on every read, and kept fresh by ModelPropertyChanged and SelectWells.
        /// </summary>
        public string SelectedWellsCount => WellsForCorrection.Where(well => well.IsSelected).ToList().Count.ToString();

        /// <summary>
        /// The setters below raise PropertyChanged unconditionally, even when the same value is
        /// assigned again.
        /// </summary>
        public ObservableCollection<IWellCoordinateWrapper> WellsForCorrection
        {
            get { return wellsForCorrection; }
            set { wellsForCorrection = value; OnPropertyChanged("WellsForCorrection"); }
        }

        public ObservableCollection<ICoordinateReferenceSystemDisplayObject> AvailableGeodatum
        {
            get { return availableGeodatum; }
            set { availableGeodatum = value; OnPropertyChanged("AvailableGeodatum"); }
        }

        public ObservableCollection<ICoordinateReferenceSystemDisplayObject> AvailableGrids
        {
            get { return availableGrids; }
            set { availableGrids = value; OnPropertyChanged("AvailableGrids"); }
        }

        /// <summary>
        /// Target datum for ConvertCoordinates; null or the sentinel disables that command's work.
        /// </summary>
        public ICoordinateReferenceSystemDisplayObject SelectedCurrentGeodatum
        {
            get { return selectedCurrentGeodatum; }
            set { selectedCurrentGeodatum = value; OnPropertyChanged("SelectedCurrentGeodatum"); }
        }

        public ICoordinateReferenceSystemDisplayObject SelectedGeodatumLabel
        {
            get { return selectedGeodatumLabel; }
            set { selectedGeodatumLabel = value; OnPropertyChanged("SelectedGeodatumLabel"); }
        }

        public ICoordinateReferenceSystemDisplayObject SelectedGridLabel
        {
            get { return selectedGridLabel; }
            set { selectedGridLabel = value; OnPropertyChanged("SelectedGridLabel"); }
        }

        public ICoordinateReferenceSystemDisplayObject SelectedWellPathGrid
        {
            get { return selectedWellPathGrid; }
            set { selectedWellPathGrid = value; OnPropertyChanged("SelectedWellPathGrid"); }
        }

        /// <summary>
        /// Set once by InitialiseCommands, so they stay null until Initialise runs.
        /// </summary>
        public ICommand SelectWellsCommand { get; private set; }
        public ICommand SelectAllCommand { get; private set; }
        public ICommand DeselectAllCommand { get; private set; }
        public ICommand SelectHighlightedWellsCommand { get; private set; }
        public ICommand DeselectHighlightedWellsCommand { get; private set; }
        public ICommand ConvertGeodatumCommand { get; private set; }
        public ICommand GenerateLongLatCommand { get; private set; }
        public ICommand GenerateXYCommand { get; private set; }
        public ICommand RestoreOriginalValuesCommand { get; private set; }
        public ICommand ApplyConvertCommand { get; private set; }
        public ICommand ApplyRelabelCommand { get; private set; }
        public ICommand ConvertWellPathCommand { get; private set; }
        /// <summary>
        /// Supplied by the host through Initialise, not created here.
        /// </summary>
        public ICommand CloseCommand { get; set; }
        public ICommand HelpCommand { get; set; }

        #region INotifyPropertyChanged interface implementation.

        /// <summary>
        /// Interface event implementation.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Provides a property changed notification to listeners.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first so a listener unsubscribing between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion INotifyPropertyChanged interface implementation.
    }
}
