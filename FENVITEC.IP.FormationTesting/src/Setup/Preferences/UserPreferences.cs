/*
 * Keeps one shared set of user settings for formation-test plots, unit choices and printing, and
 * stores them in a file in the working directory. The Current getter creates the instance on first
 * use by calling Load. Load reads the stored file if there is one, or else builds an instance with
 * the constructor's defaults. Each property setter passes its new value and its own name to
 * SetField from NotifyBase. The six unit setters also publish UnitsUpdatedEvent through the event
 * aggregator. Save writes the whole object back to the path Load reads.
 */
using System;
using System.IO;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
  /// <summary>
  /// The Serializable attribute lets the runtime's serializers store and rebuild the whole object,
  /// private fields included, which is how Load and Save move it to and from disk.
  /// </summary>
  [Serializable]
  public sealed class UserPreferences : NotifyBase
  {
    /// <summary>
    /// Load and Save both join this name to Helper.WorkingDirectory, so they always use the same
    /// file.
    /// </summary>
    const string FILENAME = "FTUserPref.pref";
    
    #region Singleton
    /// <summary>
    /// Only the Current getter assigns this field, while Load returns a new object and never sets
    /// it.
    /// </summary>
    static UserPreferences _instance;
    private static object syncLock = new object();
    #endregion

    #region Fields
    private PickMode _pickMode;
    private bool _zoomAfterDrawdownSelection;
    private bool _showVolumeCurve;
    private bool _showRateCurve;
    private bool _showTemperatureCurve;
    private bool _showDataPoints;
    private bool _showAveragePressureLine;
    private bool _showFlowingPressureLine;
    private Unit _pressureUnits;
    private Unit _volumeUnits;
    private Unit _flowrateUnits;
    private Unit _permeabilityUnits;
    private Unit _viscosityUnits;
    private Unit _probeRadiusUnits;
    private bool _printDrawdown;
    private bool _printDerivative;
    private bool _printSpherical;
    private bool _printRadial;
    private RFTSplitOptions _rftSplitOption;
    private bool _reverseTimeFunctionAxes;
    #endregion
    
    /// <summary>
    /// Initializes a new instance of the UserPreferences class with default options.
    /// </summary>
    UserPreferences()
    {
      // These defaults apply only when no preference file exists or reading it gives null.
      _pickMode = PickMode.Manual;
      _zoomAfterDrawdownSelection = false;
      _showVolumeCurve = true;
      _showRateCurve = false;
      _showTemperatureCurve = false;
      _showDataPoints = false;
      _showFlowingPressureLine = true;
      _showAveragePressureLine = false;
      // Each unit default comes from UnitCatalogue for its unit type, so the catalogue's current
      // setting for that type decides the starting unit.
      _pressureUnits = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.UT_PRESSURE);
      _volumeUnits = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.UT_FTVOLUME);
      _flowrateUnits = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.UT_RESERVOIRRATE);
      _permeabilityUnits = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.UT_PERMEABILITY);
      _viscosityUnits = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.UT_OILVISCOSITY);
      _probeRadiusUnits = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.UT_DISTANCE);
      _rftSplitOption = RFTSplitOptions.Always;
      _reverseTimeFunctionAxes = false;
      _printDerivative = true;
      _printDrawdown = true;
      _printRadial = true;
      _printSpherical = true;
    }

    /// <summary>
    /// Gets the singleton UserPreferences instance.
    /// </summary>
    public static UserPreferences Current
    {
      get
      {
        // The outer check skips the lock on every read after creation. The inner check makes sure
        // that if two threads race here, only the first one to get the lock runs Load.
        if (_instance == null)
          lock (syncLock)
            if (_instance == null)
              _instance = Load();
        
        return _instance;
      }
    }

    public PickMode PickMode {
      get => _pickMode;
      // The name string must match the property name exactly, because listeners receive it as the
      // name of the changed property.
      set => SetField(ref _pickMode, value, "PickMode");
    }

    public bool ZoomAfterDrawdownSelection {
      get => _zoomAfterDrawdownSelection;
      set => SetField(ref _zoomAfterDrawdownSelection, value, "ZoomAfterDrawdownSelection");
    }

    public bool ShowVolumeCurve {
      get => _showVolumeCurve;
      set => SetField(ref _showVolumeCurve, value, "ShowVolumeCurve");
    }
    
    public bool ShowRateCurve {
      get => _showRateCurve;
      set => SetField(ref _showRateCurve, value, "ShowRateCurve");
    }

    public bool ShowTemperatureCurve {
      get => _showTemperatureCurve;
      set => SetField(ref _showTemperatureCurve, value, "ShowTemperatureCurve");
    }
    
    public bool ShowDataPoints {
      get => _showDataPoints;
      set => SetField(ref _showDataPoints, value, "ShowDataPoints");
    }

    public bool ShowAveragePressureLine {
      get => _showAveragePressureLine;
      set => SetField(ref _showAveragePressureLine, value, "ShowAveragePressureLine");
    }
    
    public bool ShowFlowingPressureLine {
      get => _showFlowingPressureLine;
      set => SetField(ref _showFlowingPressureLine, value, "ShowFlowingPressureLine");
    }

    public Unit PressureUnits {
      get => _pressureUnits;
      set
      {
        // SetField's result is ignored, so the event below is published on every assignment, even
        // when the unit is unchanged.
        SetField(ref _pressureUnits, value, "PressureUnits");
        // The event aggregator must already be registered in ServiceContainer, or this setter
        // cannot publish.
        var updatedUnitsEvent = ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UnitsUpdatedEvent>();
        // The event carries an empty EventArgs, so handlers must read the new units from Current
        // and not from the event.
        updatedUnitsEvent.Publish(new EventArgs());
      }
    }
    
    public Unit VolumeUnits {
      get => _volumeUnits;
      set
      {
        // This follows the same pattern as PressureUnits: first SetField, then an unconditional
        // UnitsUpdatedEvent.
        SetField(ref _volumeUnits, value, "VolumeUnits");
        var updatedUnitsEvent = ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UnitsUpdatedEvent>();
        updatedUnitsEvent.Publish(new EventArgs());
      }
    }
    
    public Unit FlowrateUnits {
      get => _flowrateUnits;
      set
      {
        SetField(ref _flowrateUnits, value, "FlowrateUnits");
        var updatedUnitsEvent = ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UnitsUpdatedEvent>();
        updatedUnitsEvent.Publish(new EventArgs());
      }
    }

    public Unit PermeabilityUnits {
      get => _permeabilityUnits;
      set
      {
        SetField(ref _permeabilityUnits, value, "PermeabilityUnits");
        var updatedUnitsEvent = ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UnitsUpdatedEvent>();
        updatedUnitsEvent.Publish(new EventArgs());
      }
    }
    
    public Unit ViscosityUnits {
      get => _viscosityUnits;
      set
      {
        SetField(ref _viscosityUnits, value, "ViscosityUnits");
        var updatedUnitsEvent = ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UnitsUpdatedEvent>();
        updatedUnitsEvent.Publish(new EventArgs());
      }
    }

    public Unit ProbeRadiusUnits {
      get => _probeRadiusUnits;
      set
      {
        // This is the last of the six unit setters that publish UnitsUpdatedEvent, while the print
        // and display flags only raise SetField's notification.
        SetField(ref _probeRadiusUnits, value, "ProbeRadiusUnits");
        var updatedUnitsEvent = ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UnitsUpdatedEvent>();
        updatedUnitsEvent.Publish(new EventArgs());
      }
    }

    public RFTSplitOptions RFTSplitOption {
      get => _rftSplitOption;
      set => SetField(ref _rftSplitOption, value, "RFTSplitOption");
    }
    
    public bool ReverseTimeFunctionAxes {
      get => _reverseTimeFunctionAxes;
      set => SetField(ref _reverseTimeFunctionAxes, value, "ReverseTimeFunctionAxes");
    }

    public bool PrintDrawdown {
      get => _printDrawdown;
      set => SetField(ref _printDrawdown, value, "PrintDrawdown");
    }
    
    public bool PrintDerivative {
      get => _printDerivative;
      set => SetField(ref _printDerivative, value, "PrintDerivative");
    }
    
    public bool PrintSpherical {
      get => _printSpherical;
      set => SetField(ref _printSpherical, value, "PrintSpherical");
    }

    public bool PrintRadial {
      get => _printRadial;
      set => SetField(ref _printRadial, value, "PrintRadial");
    }
    
    /// <summary>
    /// Loads the stored UserPreferences or returns a new instance with default options.
    /// </summary>
    public static UserPreferences Load()
    {
      UserPreferences up = null;

      // The path is rebuilt on each call, so a change to Helper.WorkingDirectory between calls
      // changes which file is read.
      string path = Path.Combine(Helper.WorkingDirectory, FILENAME);
      if (File.Exists(path))
      {
        // The cast fails with an exception if the file holds an object of another type. Any
        // exception from SerializationHelper also passes through to the caller.
        up = (UserPreferences) SerializationHelper.LoadFromFile(path);
      }
      
      // A null result, whether from a missing file or from a load that returns null, falls back to
      // default settings.
      return up ?? new UserPreferences();
    }
    
    /// <summary>
    /// Saves the current instance of UserPreferences.
    /// </summary>
    public void Save()
    {
      // This overwrites the file with this object's state. If it is called on an object from Load
      // other than Current, Current keeps its earlier values in memory.
      SerializationHelper.SaveToFile(Path.Combine(Helper.WorkingDirectory, FILENAME), this);
    }
  }
}
