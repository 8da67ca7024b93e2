/*
 * Describes a cement job placed over a depth interval of a well diagram. It adds job details
 * (type, time, date, cement type, density, volume, travel time, expected strength, additives) to
 * the depth and description it inherits from CompletionItem. All of these are data members, so
 * they travel with serialization. Static fields pair an imperial and a metric unit for density,
 * volume and slowness. The constructors only forward to CompletionItem.
 */
using System.Runtime.Serialization;
using FENVITEC.IP.Units;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    [DataContract]
    public class CementSection : CompletionItem, ICementSection
    {
        /// <summary>
        /// These unit pairs are static fields, so every CementSection shares one value per field.
        /// Assigning one of them changes it for all instances.
        /// </summary>
        public static UnitCatalogue.UnitTypes ImperialDensityUnit = UnitCatalogue.UnitTypes.PoundsPerUSGallon;
        public static UnitCatalogue.UnitTypes MetricDensityUnit = UnitCatalogue.UnitTypes.KilogramsPerCubicMetre;

        public static UnitCatalogue.UnitTypes ImperialVolumeUnit = UnitCatalogue.UnitTypes.Barrels;
        public static UnitCatalogue.UnitTypes MetricVolumeUnit = UnitCatalogue.UnitTypes.CubicMetres;

        public static UnitCatalogue.UnitTypes ImperialSlownessUnit = UnitCatalogue.UnitTypes.MicrosecondsPerFoot;
        public static UnitCatalogue.UnitTypes MetricSlownessUnit = UnitCatalogue.UnitTypes.MicrosecondsPerMeter;

        #region Properties

        [DataMember]
        public string JobType { get; set; }

        [DataMember]
        public string Time { get; set; }

        [DataMember]
        public string Date { get; set; }

        [DataMember]
        public string CementType { get; set; }

        /// <summary>
        /// Plain double. The class itself does not tie it to either density unit above.
        /// </summary>
        [DataMember]
        public double Density { get; set; }

        [DataMember]
        public double CementVolume { get; set; }
        
        [DataMember]
        public double TravelTime { get; set; }

        [DataMember]
        public double ExpectedStrength { get; set; }

        [DataMember]
        public string Additives { get; set; }

        #endregion

        #region Ctor(s)

        public CementSection(IWellDiagram diagram) : base(diagram)
        {
        }

        public CementSection(IWellDiagram diagram, double topDepth, double bottomDepth, string description)
            : base(diagram, topDepth, bottomDepth, description)
        {
        }

        /// <summary>
        /// Copies only the interval and the description from the source. The job fields keep their
        /// defaults, and the base constructor gives the copy a fresh Id, not the source's Id.
        /// </summary>
        public CementSection(IWellDiagram diagram, ICementSection from)
            : base(diagram, from.TopDepth, from.BottomDepth, from.Description)
        {
        }

        #endregion
    }
}
