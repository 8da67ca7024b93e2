namespace LicenceServerManager
{
  /// <summary>
  /// The possible types for friendly info fields.
  /// </summary>
  public enum InfoFieldType
  {
    /// <summary>
    /// Numbering starts at 1, so the default value 0 is not a valid field type.
    /// </summary>
    IntegerField = 1,
    StringField,
    DateField
  }
}
