namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
  /// <summary>
  /// Describes a clash between a planned palette entry and an existing one, and whether renaming is
  /// a sensible way to resolve it.
  /// </summary>
  public class PaletteConflict
  {
    // Conflict resulting from identical name but different data type.
    // Or from identical name and pick level but different data type
    public DataTypes.DataTypes OriginalDataType;
    // Conflict from identical name but different parentage.
    public string OriginalDataTypeName = "";
    public DataTypes.DataTypes PlannedDataType;
    public string PlannedDataTypeName = "";
    public bool Parent;
    // Indication that it is reasonable to request a change of name.
    public bool Rename;
    // True if the data type doesn't exist in the palette template.
    public bool DoesntExist;
    /// <summary>
    /// Set when the same name and pick level carry different data types.
    /// </summary>
    public bool PickLevelConflict;
    public int PickCount;
  }
}
