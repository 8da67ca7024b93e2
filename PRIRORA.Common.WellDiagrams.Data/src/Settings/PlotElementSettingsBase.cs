using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Settings
{
    /// <summary>
    /// Base of the settings a plot element is drawn with. A data contract, so the settings are
    /// saved with the diagram.
    /// </summary>
    [DataContract]
    public abstract class PlotElementSettingsBase : IPlotElementSettingsBase, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Shallow copy; derived settings hold only strings and numbers.
        /// </summary>
        IPlotElementSettingsBase IPlotElementSettingsBase.Clone()
        {
            return (IPlotElementSettingsBase)MemberwiseClone();
        }
    }
}
