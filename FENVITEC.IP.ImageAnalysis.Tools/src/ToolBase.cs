/*
 * Supplies shared pieces for serializable tools: an identity, a deep copy through binary
 * serialization, curve substitution, validity combining, tolerant double comparison, common units
 * and an angle key. Derived tools call these helpers, and the only per-instance state is the
 * identifier and the unit fields.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Units;
using FENVITEC.IP.API;
using System.Threading;

#endregion

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    [Serializable]
    public abstract class ToolBase
    {
        public abstract override string ToString();

        /// <summary>
        /// Each new instance gets a fresh Guid, but Clone copies this field through serialization,
        /// so a clone keeps the same ID as its source.
        /// </summary>
        protected Guid _id = Guid.NewGuid();

        public Guid ID
        {
            get { return _id; }
        }


        /// <summary>
        /// Every field reachable from the tool must be serializable for the round trip to succeed,
        /// and the copy shares no object references with the original.
        /// </summary>
        public virtual ToolBase Clone()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter
                                                {
                                                    AssemblyFormat =
                                                        System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.
                                                            Simple
                                                };
                formatter.Serialize(ms, this);
                ms.Position = 0;
                return formatter.Deserialize(ms) as ToolBase;
            }
        }


        protected void ReplaceCurve(CurveDefinition curveDefinition,
                                    Dictionary<ICurve, ICurve> curves)
        {
            // Only a curve that is present as a key in the map is swapped; a null or unmapped
            // curve is left unchanged.
            if (curveDefinition.Curve != null)
            {
                if (curves.ContainsKey(curveDefinition.Curve))
                {
                    curveDefinition.Curve = curves[curveDefinition.Curve];
                }
            }
        }

        protected ToolValidity MaxValidity(ToolValidity value1, ToolValidity value2)
        {
            if ( value1 > value2 ) return value1;
            return value2;
        }

        protected ToolValidity MinValidity( ToolValidity value1, ToolValidity value2 )
        {
            // When both values are at least OperationalWithWarning, the better one wins; otherwise
            // the lower one is returned, so a value below that threshold dominates.
            if ((value1 >= ToolValidity.OperationalWithWarning) && (value2 >= ToolValidity.OperationalWithWarning))
            {
                return MaxValidity( value1, value2 );
            }
            if (value1 < value2) return value1;
            return value2;
        }

        protected string ReturnIfRequired(string message)
        {
            string message2 = "";
            // Yields a line break only after text already exists, which lets callers join messages
            // without a leading newline.
            if (message != "") message2 = "\r\n";
            return message2;
        }

        public const double ComparisonTolerance = 0.0001;

        /// <summary>The value of a sample or setting that is not available.</summary>
        public const double NA = -999;
        public static int CompareDoubles( double value1, double value2)
        {
            return CompareDoubles(value1, value2, ComparisonTolerance);
        }

        public static int CompareDoubles(double value1, double value2, double tolerance)
        {
            // The difference must be strictly below the tolerance: 1.00005 against 1.0 gives 0,
            // while 1.0002 against 1.0 gives 1.
            if (Math.Abs(value1 - value2) < tolerance) return 0;
            if (value1 > value2) return 1;
            return -1;
        }

        #region Units
        protected readonly Unit Inches = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches);
        protected readonly Unit Feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
        protected readonly Unit Metres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
        protected readonly Unit Degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
        protected readonly Unit Radians = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radian);
        protected readonly Unit MetresPerSecond = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MetresPerSecond);
        protected readonly Unit Microseconds = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Microseconds);
        protected readonly Unit MicrosecondsPerFoot = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.MicrosecondsPerFoot);
        #endregion

        protected int GetThreadId()
        {
            return Thread.CurrentThread.ManagedThreadId;
        }

        // Used to convert angles from 89.998565 to 90 for improved matching of keys 
        protected double GetAngleKey(double originalAngle)
        {
            // Math.Round here rounds to two decimals using its default midpoint-to-even rule.
            return Math.Round(originalAngle, 2);
        }
    }
}
