namespace DALDELIO.Common.Controls.WinForms.ColourPicker {
  /// <summary>
  /// Look of the picker button: a colour swatch alone, or a button with the swatch and its caption.
  /// </summary>
  public enum CPStyles {
    cpsyDefault = 0,
    cpsyButton = 1
  }

  /// <summary>
  /// Which palette the picker opens: the application's own colour grid.
  /// </summary>
  public enum CPPickerStyles {
    cppsApplication = 0
  }
}
