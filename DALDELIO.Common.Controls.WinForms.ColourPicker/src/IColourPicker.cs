namespace DALDELIO.Common.Controls.WinForms.ColourPicker {
  /// <summary>
  /// The picker as its hosts know it; no host in the suite calls through it, so it names no members.
  /// </summary>
  public interface IColourPicker {
  }

  /// <summary>
  /// The picker's custom colours.
  /// </summary>
  public interface ICustomColorCollection {
    short Count { get; }
  }
}
