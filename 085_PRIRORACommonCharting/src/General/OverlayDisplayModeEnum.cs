namespace PRIRORA.Common.Charting.General
{
    /// <summary>
    /// Where overlay polygons are drawn relative to the data points: fills and labels behind them
    /// (Back), both over them (Front), fills behind and labels over them (TextToFront), or not at
    /// all (None).
    /// </summary>
    public enum OverlayDisplayModeEnum
    {
        Back,
        Front,
        TextToFront,
        None
    }
}
