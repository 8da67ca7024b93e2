namespace PRIRORA.Common.Charting.General
{
    /// <summary>
    /// Where overlay polygons are drawn relative to the data points: fills and labels behind them
    /// (Back), both over them (Front), fills behind and labels over them (TextToFront), or not at
    /// all (None). The ternary plot's names stand for these: Off for None; Custom (the editor's
    /// overlays), AsExternalAxisAndCallout (its default) and OnWhiteBackground (opaque overlays
    /// for print) all draw behind the points, as Back.
    /// </summary>
    public enum OverlayDisplayModeEnum
    {
        Back,
        Front,
        TextToFront,
        None,
        Off = None,
        Custom = Back,
        AsExternalAxisAndCallout = Back,
        OnWhiteBackground = Back
    }
}
