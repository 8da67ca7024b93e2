/*
 * Holds the palette file and value range that shade one plot section, exposed as data contract
 * members. The constructor seeds defaults by section type, and ToString and Clone read the same
 * properties.
 */
using System.IO;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Settings
{
    [DataContract]
    public class ShadingPlotSettings : PlotElementSettingsBase, IShadingPlotSettings
    {
        #region Fields
        private string paletteFileName = "";
        #endregion

        #region Constructors
        public ShadingPlotSettings(PlotSectionType sectionType)
        {
            // Section types other than Porosity and LitWater keep an empty palette name and a 0 to
            // 0 range, because both scale properties start at zero.
            switch (sectionType)
            {
                case PlotSectionType.Porosity:
                    PaletteFileName = "RGB.pal";
                    MinimumScaleValue = 0.0;
                    MaximumScaleValue = 1.0;
                    break;
                case PlotSectionType.LitWater:
                    PaletteFileName = "BGR.pal";
                    MinimumScaleValue = 0.0;
                    MaximumScaleValue = 100.0;
                    break;
            }
        }
        #endregion

        #region Properties
        [DataMember]
        public string PaletteFileName
        {
            // Only the file part is returned, so a value set as "pal/RGB.pal" reads back and
            // serializes as "RGB.pal" while the field keeps the full path.
            get { return Path.GetFileName(paletteFileName); }
            set { paletteFileName = value; }
        }
        [DataMember]
        public double MinimumScaleValue { get; set; }
        [DataMember]
        public double MaximumScaleValue { get; set; }
        #endregion

        #region Method overrides
        public override string ToString()
        {
            return $"{PaletteFileName} ({MinimumScaleValue} - {MaximumScaleValue})";
        }
        #endregion

        #region Public methods
        public IShadingPlotSettings Clone()
        {
            // This is a shallow copy into a new instance of the same type.
            return MemberwiseClone() as IShadingPlotSettings;
        }
        #endregion
    }
}
