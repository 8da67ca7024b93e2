/*
 * Wraps a wellbore for a coordinate-editing view, showing its current geographic position
 * (longitude, latitude, geodatum) and grid position (X, Y, grid system) next to a staged new
 * position for each. SetNewGeographic and SetNewGridPosition stage values and raise the matching
 * Has... flag. The Apply... methods write the staged values into the well's LocationInfo, copy the
 * new datum text into the displayed one, clear the staged values and announce the changed current
 * values. The Get... methods give a converter the staged values while a flag is set, and the
 * well's stored values otherwise.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Services.Interfaces.CoordinateConversion;
using System.ComponentModel;
using System.Globalization;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.Model
{
  public class WellCoordinateWrapper : BaseWellWrapper,
                                       IWellCoordinateWrapper,
                                       INotifyPropertyChanged
  {
    private const string crsUnspecifiedDisplayText = "Unspecified";
    /// <summary>
    /// New wrappers start selected.
    /// </summary>
    private bool isSelected = true;
    #region Constructors
    public WellCoordinateWrapper(Wellbore wrappedWell, ICoordinateConversionService conversionService)
      : base(wrappedWell)
    {
      this.conversionService = conversionService;
      // Datum display texts are looked up once, here. Afterwards they change only through their
      // setters, UpdateCoordinateReferenceSystem or the apply methods, not when LocationInfo's ids
      // change elsewhere.
      this.geodatum = conversionService.ObtainCoordinateReferenceSystemDisplayObject(wrappedWell.LocationInfo.GeographicDatumId).DisplayText;
      this.gridDatum = conversionService.ObtainCoordinateReferenceSystemDisplayObject(wrappedWell.LocationInfo.GridDatumId).DisplayText;
    }
    #endregion Constructors
    #region IWellCoordinateWrapper Implementation
    //Composite access
    public Wellbore WrappedWell
    {
      get { return this.wrappedWell; }
    }
    #region Well Paths
    // Simple Access
    public string DisplayName
    {
      get { return this.wrappedWell.DisplayName; }
      set
      {
        // Writes through to the wrapped wellbore, so a rename made in the view changes the well
        // itself.
        wrappedWell.DisplayName = value;
        OnPropertyChanged("DisplayName");
      }
    }
    public IWellLocation LocationInfo
    {
      get { return wrappedWell.LocationInfo; }
    }
    #endregion Well Paths
    #region Geodatum
    // Simple Access
    public string Geodatum
    {
      get { return geodatum; }
      set
      {
        geodatum = value;
        OnPropertyChanged("Geodatum");
      }
    }

    public string NewGeodatum
    {
      get { return newGeodatum; }
      set
      {
        newGeodatum = value;
        OnPropertyChanged("NewGeodatum");
      }
    }

    /// <summary>
    /// Set only by SetNewGeographic and cleared by ResetGeographicValues; this id, not the display
    /// text, is what gets written to the well.
    /// </summary>
    public string NewGeodatumId
    {
      get;
      private set;
    }
    #endregion Geodatum
    #region Longitude/Latitude
    // Simple Access
    public string CurrentLongitude
    {
      // Formatted with the current culture, while the staged strings from SetNewGeographic use the
      // invariant culture.
      get { return this.wrappedWell.LocationInfo.Longitude.ToString(); }
    }
    public string CurrentLatitude
    {
      get { return this.wrappedWell.LocationInfo.Latitude.ToString(); }
    }
    public string NewLongitude
    {
      get { return this.newLongitudeStr; }
      set
      {
        newLongitudeStr = value;
        OnPropertyChanged("NewLongitude");
      }
    }
    public string NewLatitude
    {
      get { return this.newLatitudeStr; }
      set
      {
        newLatitudeStr = value;
        OnPropertyChanged("NewLatitude");
      }
    }
    #endregion Longitude/Latitude
    #region GridSystem
    // Simple Access
    public string GridSystem
    {
      get { return gridDatum; }
      set
      {
        gridDatum = value;
        OnPropertyChanged("GridSystem");
      }
    }

    public string NewGridSystem
    {
      get { return newGridSystem; }
      set
      {
        newGridSystem = value;
        OnPropertyChanged("NewGridSystem");
      }
    }
    public string NewGridSystemId
    {
      get;
      private set;
    }
    #endregion GridSystem
    #region X/Y
    // Simple Access
    public double CurrentX
    {
      get { return wrappedWell.LocationInfo.X; }
    }
    public double CurrentY
    {
      get { return wrappedWell.LocationInfo.Y; }
    }

    /// <summary>
    /// Only SetNewGridPosition and ResetGridValues change this.
    /// </summary>
    public double NewX
    {
      get { return newX; }
      private set
      {
        newX = value;
        OnPropertyChanged("NewX");
      }
    }

    public double NewY
    {
      get { return newY; }
      private set
      {
        newY = value;
        OnPropertyChanged("NewY");
      }
    }
    #endregion X/Y
    #region Selection
    public bool IsSelected
    {
      get { return isSelected; }
      set
      {
        isSelected = value;
        OnPropertyChanged("IsSelected");
      }
    }
    #endregion Selection

    /// <summary>
    /// None if either distance curve is missing. Otherwise EastNorth format maps to Offset and any
    /// other format maps to Absolute.
    /// </summary>
    public WellPathType WellPathType
    {
      get
      {
        if (this.wrappedWell.EastDistanceCurve == null || this.wrappedWell.NorthDistanceCurve == null)
        {
          return WellPathType.None;
        }

        return wrappedWell.WellPathFormat == WellPathFormat.EastNorth
          ? WellPathType.Offset
          : WellPathType.Absolute;
      }
    }

    /// <summary>
    /// Chooses whether GetGridPositionForConversion and GetGridIdToConvertTo return staged or
    /// stored values; set by SetNewGridPosition, cleared by ResetGridValues.
    /// </summary>
    public bool HasNewGridPosition { get; set; }

    public bool HasNewGeographicPosition { get; set; }

    #endregion IWellCoordinateWrapper Implementation
    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = this.PropertyChanged;
      handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion INotifyPropertyChanged Members

    #region Public Methods
    /// <summary>
    /// A null value is ignored. A long/lat system replaces the geographic datum id, and any other
    /// system replaces the grid datum id. Only the id and the display text change; the stored
    /// coordinates are not converted.
    /// </summary>
    public void UpdateCoordinateReferenceSystem(ICoordinateReferenceSystemDisplayObject value)
    {
      if (value == null)
      {
        return;
      }

      if (value.IsLongLat)
      {
        wrappedWell.LocationInfo.GeographicDatumId = value.Id.ToString();
        this.Geodatum = value.DisplayText;
      }
      else
      {
        wrappedWell.LocationInfo.GridDatumId = value.Id.ToString();
        this.GridSystem = value.DisplayText;
      }

    }

    /// <summary>
    /// Keeps the numbers as doubles for conversion and as invariant-culture strings for display and
    /// apply, e.g. 52.5 becomes "52.5" under any UI culture. value is dereferenced, so it cannot be
    /// null.
    /// </summary>
    public void SetNewGeographic(ICoordinateReferenceSystemDisplayObject value,
                                 double latitude,
                                 double longitude)
    {

      this.newLatitude = latitude;
      this.newLongitude = longitude;
      this.NewLatitude = latitude.ToString(CultureInfo.InvariantCulture);
      this.NewLongitude = longitude.ToString(CultureInfo.InvariantCulture);

      this.NewGeodatum = value.DisplayText;
      this.NewGeodatumId = value.Id.ToString();
      HasNewGeographicPosition = true;
    }

    /// <summary>
    /// Applies the staged strings, not the staged doubles, so edits made to NewLongitude or
    /// NewLatitude after staging are what gets parsed. If either string is empty, the well is left
    /// unchanged but the staged values are still cleared.
    /// </summary>
    public void ApplyNewGeographicPosition(ICoordinateHelper helper)
    {
      if (!string.IsNullOrEmpty(NewLongitude) && !string.IsNullOrEmpty(NewLatitude))
      {
        var newLongitude = helper.GetDDValueFromDMSValue(NewLongitude);
        var newLatitude = helper.GetDDValueFromDMSValue(NewLatitude);

        // update data
        this.wrappedWell.LocationInfo.UpdateLongLat(newLongitude, newLatitude, NewGeodatumId);
        // Must run before the reset, which empties NewGeodatum.
        this.Geodatum = this.NewGeodatum;
      }

      // In any case, reset the values (if empty, no new geodatum and no longitude/latitude set)
      this.ResetGeographicValues();

      // Notify of changes
      OnPropertyChanged("CurrentLatitude");
      // Both current values read straight from LocationInfo, so these events are the only way the
      // view learns of the update.
      OnPropertyChanged("CurrentLongitude");
    }

    /// <summary>
    /// value is dereferenced, so it cannot be null; staging does not touch the well until
    /// ApplyNewGridPosition.
    /// </summary>
    public void SetNewGridPosition(ICoordinateReferenceSystemDisplayObject value,
                                   double x,
                                   double y)
    {
      this.NewX = x;
      this.NewY = y;
      this.NewGridSystem = value.DisplayText;
      this.NewGridSystemId = value.Id.ToString();
      HasNewGridPosition = true;
    }

    /// <summary>
    /// Writes NewX, NewY and NewGridSystemId without checking HasNewGridPosition, so it relies on
    /// SetNewGridPosition having been called first.
    /// </summary>
    public void ApplyNewGridPosition()
    {
      wrappedWell.LocationInfo.UpdateXY(this.NewX, this.NewY, this.NewGridSystemId);
      // Copied before the reset, which empties NewGridSystem.
      GridSystem = this.NewGridSystem;

      // Reset the values
      this.ResetGridValues();

      // Notify of changes
      OnPropertyChanged("CurrentX");
      OnPropertyChanged("CurrentY");
    }
    #endregion Public Methods

    #region Private Fields

    private readonly ICoordinateConversionService conversionService;

    // Geographic
    private double newLatitude;
    /// <summary>
    /// These doubles mirror the staged strings for conversion; resetting does not clear them, but
    /// they are read only while HasNewGeographicPosition is true.
    /// </summary>
    private double newLongitude;
    private string newLatitudeStr;
    private string newLongitudeStr;
    private string newGeodatum;
    private string geodatum;
    
    // Grid
    private string gridDatum;
    private double newY;
    private double newX;
    private string newGridSystem;
    #endregion Private 

    /// <summary>
    /// Returns the staged datum id and doubles if a new geographic position is staged, otherwise
    /// the well's stored ones. The result is true on both paths.
    /// </summary>
    public bool GetGeographicPositionForConversion(out string geoId,
                                                   out double latitude,
                                                   out double longitude)
    {
      if (HasNewGeographicPosition)
      {
        geoId = NewGeodatumId;
        latitude = newLatitude;
        longitude = newLongitude;
        return true;
      }

      geoId = wrappedWell.LocationInfo.GeographicDatumId;
      latitude = wrappedWell.LocationInfo.Latitude;
      longitude = wrappedWell.LocationInfo.Longitude;
      return true;
    }

    /// <summary>
    /// Same choice of source as GetGeographicPositionForConversion, but only for the datum id.
    /// </summary>
    public bool GetGeographicIdToConvertTo(out string geoId)
    {
      if (HasNewGeographicPosition)
      {
        geoId = NewGeodatumId;
        return true;
      }

      geoId = wrappedWell.LocationInfo.GeographicDatumId;
      return true;
    }

    public bool GetGridIdToConvertTo(out string gridId)
    {
      if (HasNewGridPosition)
      {
        gridId = NewGridSystemId;
        return true;
      }

      gridId = wrappedWell.LocationInfo.GridDatumId;
      return true;
    }

    /// <summary>
    /// Grid counterpart of GetGeographicPositionForConversion; it likewise returns true on both
    /// paths.
    /// </summary>
    public bool GetGridPositionForConversion(out string gridId, 
                                             out double x, 
                                             out double y)
    {
      if (HasNewGridPosition)
      {
        gridId = NewGridSystemId;
        x = newX;
        y = newY;
        return true;
      }

      gridId = wrappedWell.LocationInfo.GridDatumId;
      x = wrappedWell.LocationInfo.X;
      y = wrappedWell.LocationInfo.Y;
      return true;
    }

    /// <summary>
    /// Clearing the flag is what makes the Get... methods fall back to the well's stored values.
    /// </summary>
    private void ResetGeographicValues()
    {
      NewGeodatum = string.Empty;
      NewGeodatumId = string.Empty;
      NewLongitude = string.Empty;
      NewLatitude = string.Empty;
      HasNewGeographicPosition = false;
    }

    private void ResetGridValues()
    {
      NewGridSystem = string.Empty;
      NewGridSystemId = string.Empty;
      NewX = 0;
      NewY = 0;
      HasNewGridPosition = false;
    }

    /// <summary>
    /// Drops both staged positions without changing the well.
    /// </summary>
    public void Reset()
    {
      this.ResetGeographicValues();
      this.ResetGridValues();
    }
  }
}
