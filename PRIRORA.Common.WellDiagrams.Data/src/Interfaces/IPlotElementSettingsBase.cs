namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// The settings a plot element is drawn with, as made by an IPlotSettingsFactory.
    /// </summary>
    public interface IPlotElementSettingsBase
    {
        IPlotElementSettingsBase Clone();
    }
}
