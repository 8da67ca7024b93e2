/*
 * Defines the statistics computed for each depth window in a fracture analysis, and the helpers
 * around them. StatisticTypeHelper lists every StatisticType, maps each one to a display text and
 * sorts them into weighted and unweighted kinds. FractureTypeHelper walks a pick set as a visitor
 * and gathers the distinct data types of its leaf pick types. FractureStats holds the raw counts
 * for one window. Calculate must run before WriteToCurves so that density and spacing are filled
 * in. WriteToCurves then stores each value on its matching curve, using -999 where a value cannot
 * be formed.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Statistics;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools;


namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis
{
    #region Statistics Classes and Enumerations
    /// <summary>
    /// Declaration order sets the order in which StatsTypes returns the values, since none has an
    /// explicit number.
    /// </summary>
    public enum StatisticType
    {
        WindowHeight,
        Count,
        Density,
        Spacing,
        CumulativeCount,
        WeightedCount,
        WeightedDensity,
        CorrectedSpacing,
        CumulativeWeightedCount,
        FractureIntensity,
    };

    public class StatisticTypeHelper
    {
        private const string WindowHeightDescription = "window height";
        private const string CountDescription = "fracture count";
        private const string DensityDescription = "fracture density";
        private const string CumulativeCountDescription = "cumulative count";
        private const string SpacingDescription = "fracture spacing";
        private const string WeightedCountDescription = "weighted fracture count";
        private const string WeightedDensityDescription = "weighted fracture density";
        private const string CorrectedSpacingDescription = "corrected fracture spacing";
        private const string CumulativeWeightedCountDescription = "cumulative weighted count";
        private const string FractureIntensityDescription = "areal fracture intensity";

        /// <summary>
        /// This is the list of statistic types supported by the
        /// windows stats calculator.
        /// </summary>
        /// <value>The stats types.</value>
        public static StatisticType[] StatsTypes
        {
            // Enum.GetValues builds a new array on every call, so a caller may change it without
            // affecting others; the values come sorted by numeric value, which here is declaration
            // order.
            get { return (StatisticType[])Enum.GetValues(typeof(StatisticType)); }
        }

        /// <summary>
        /// This gets the description of the statistics type of interest.
        /// </summary>
        public static string GetDescriptionForType(StatisticType statsType)
        {
            // Stays empty for any value not named in the switch, such as an integer cast to
            // StatisticType.
            string descr = "";

            switch (statsType)
            {
                case StatisticType.WindowHeight:
                    descr = WindowHeightDescription;
                    break;
                case StatisticType.Count:
                    descr = CountDescription;
                    break;
                case StatisticType.Density:
                    descr = DensityDescription;
                    break;
                case StatisticType.Spacing:
                    descr = SpacingDescription;
                    break;
                case StatisticType.CumulativeCount:
                    descr = CumulativeCountDescription;
                    break;
                case StatisticType.WeightedCount:
                    descr = WeightedCountDescription;
                    break;
                case StatisticType.WeightedDensity:
                    descr = WeightedDensityDescription;
                    break;
                case StatisticType.CorrectedSpacing:
                    descr = CorrectedSpacingDescription;
                    break;
                case StatisticType.CumulativeWeightedCount:
                    descr = CumulativeWeightedCountDescription;
                    break;
                case StatisticType.FractureIntensity:
                    descr = FractureIntensityDescription;
                    break;
            }
            return descr;
        }

        public static bool IsUnweightedStat(StatisticType statsType)
        {
            switch (statsType)
            {
                case StatisticType.WindowHeight:
                case StatisticType.Count:
                case StatisticType.Density:
                case StatisticType.Spacing:
                case StatisticType.CumulativeCount:
                case StatisticType.FractureIntensity:
                    return true;
                case StatisticType.WeightedCount:
                case StatisticType.WeightedDensity:
                case StatisticType.CorrectedSpacing:
                case StatisticType.CumulativeWeightedCount:
                    return false;
            }

            // Any value outside the declared members falls through to here and counts as
            // unweighted, so IsWeightedStat reports false for it.
            return true;
        }

        public static bool IsWeightedStat(StatisticType statsType)
        {
            return !IsUnweightedStat(statsType);
        }
    }

    internal class FractureTypeHelper : ObjectVisitor
    {
        /// <summary>
        /// Creates a fresh list in the static field, then lets DataTypeHelper.Accept drive
        /// VisitObject over the pick set; the next call replaces that field with a new list.
        /// </summary>
        public static List<DataTypes> GetFractureTypeList(ImagePickSet pickSet)
        {
            FractureTypeHelper v = new FractureTypeHelper();
            fractureTypes = new List<DataTypes>();
            DataTypeHelper.Accept(pickSet, v);
            return fractureTypes;
        }

        public override void VisitObject(BaseObj Obj)
        {
            if (Obj is PickTypeItem)
            {
                PickTypeItem ptItem = Obj as PickTypeItem;

                // Keeps only leaves (no sub items) below the top level whose name is not "-", and
                // skips a data type already listed, so each type appears once, in the order first
                // visited.
                if (ptItem.SubItems.Count == 0 && ptItem.Level > 0 &&
                    ptItem.Name != "-" && !fractureTypes.Contains(ptItem.PickDataType))
                {
                    fractureTypes.Add(ptItem.PickDataType);
                }
            }
        }

        /// <summary>
        /// Shared by all instances; VisitObject depends on GetFractureTypeList having created it
        /// first, otherwise Add would run on a null list.
        /// </summary>
        static List<DataTypes> fractureTypes;
    }

    /// <summary>
    /// This structure holds all of the stats calculated by this
    /// calculator over a given window.
    /// </summary>
    public struct FractureStats
    {
        public int Count;
        /// <summary>
        /// Kept apart from Count; within this struct it is read only to form the fracture intensity
        /// value.
        /// </summary>
        public int FractureCountForP21;
        public double HoleDiameter;
        public double WindowHeight; //feet
        public double Density; //Fr/ft
        public double Spacing;  //ft
        public int CumulativeCount;
        public double WeightedCount;
        public double WeightedDensity; //Fr/ft
        public double CorrectedSpacing; //ft
        public double CumulativeWeightedCount;

        /// <summary>
        /// Example: Count 5 in a 10 ft window gives Density 0.5 Fr/ft and Spacing 2 ft. When
        /// WindowHeight is zero or negative nothing changes. With Count 0, Spacing keeps whatever
        /// value it had, which WriteToCurves hides by writing -999.
        /// </summary>
        public void Calculate(bool weightedStats)
        {
            if (this.WindowHeight > 0.0)
            {
                this.Density = this.Count / this.WindowHeight;

                if (this.Count > 0)
                {
                    this.Spacing = 1.0 / this.Density;
                }

                // Weighted values are derived only when asked for; otherwise WeightedDensity and
                // CorrectedSpacing keep their previous values.
                if (weightedStats)
                {
                    this.WeightedDensity = this.WeightedCount / this.WindowHeight;

                    if (this.WeightedCount > 0.0)
                    {
                        this.CorrectedSpacing = 1.0 / this.WeightedDensity;
                    }
                }
            }
        }

        /// <summary>
        /// -999 is the same null marker this struct writes to curves, so a diameter holding it
        /// counts as missing, just like NaN.
        /// </summary>
        private bool isNullValue(double value)
        {
            if (double.IsNaN(value))
                return true;
            if (value == -999)
                return true;
            return false;
        }

        /// <summary>
        /// curves must hold a key for every unweighted type written here, and also for the four
        /// weighted types when weightedStats is true; a missing key makes the Dictionary indexer
        /// throw.
        /// </summary>
        public void WriteToCurves(ICurveDataIterator iterator,
            Dictionary<StatisticType, ICurve> curves, bool weightedStats)
        {
            iterator.ValueByCurve[curves[StatisticType.WindowHeight]] = this.WindowHeight;
            iterator.ValueByCurve[curves[StatisticType.Count]] = this.Count;
            iterator.ValueByCurve[curves[StatisticType.Density]] = this.Density;

            if (this.Count > 0)
            {
                iterator.ValueByCurve[curves[StatisticType.Spacing]] = this.Spacing;
            }
            else
            {
                iterator.ValueByCurve[curves[StatisticType.Spacing]] = -999;
            }

            iterator.ValueByCurve[curves[StatisticType.CumulativeCount]] = this.CumulativeCount;
            if (!isNullValue(HoleDiameter) && HoleDiameter > 0.0)
            {
                // Example: FractureCountForP21 6 with HoleDiameter 0.5 gives 6 / (2 * 0.5) = 6. A
                // missing or non-positive diameter writes -999 instead of dividing.
                iterator.ValueByCurve[curves[StatisticType.FractureIntensity]] = ((double)FractureCountForP21) / (2 * HoleDiameter);
            }
            else
            {
                iterator.ValueByCurve[curves[StatisticType.FractureIntensity]] = -999;
            }
            if (weightedStats)
            {
                iterator.ValueByCurve[curves[StatisticType.WeightedCount]] = this.WeightedCount;
                iterator.ValueByCurve[curves[StatisticType.WeightedDensity]] = this.WeightedDensity;

                // Same guard as for Spacing: with no weighted count, Calculate did not derive
                // CorrectedSpacing, so -999 is written.
                if (this.WeightedCount > 0.0)
                {
                    iterator.ValueByCurve[curves[StatisticType.CorrectedSpacing]] = this.CorrectedSpacing;
                }
                else
                {
                    iterator.ValueByCurve[curves[StatisticType.CorrectedSpacing]] = -999;
                }

                iterator.ValueByCurve[curves[StatisticType.CumulativeWeightedCount]] = this.CumulativeWeightedCount;
            }
        }
    }
    #endregion
}
