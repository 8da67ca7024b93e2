/*
 * Translates between column types and their display names for data import, chooses which types can
 * be imported and which need a unit selector with a list of units. GetImportColumnNames walks the
 * ColumnTypes enum, keeps the types in importableColumns, names each one through GetColumnTypeName
 * and puts "Undefined" first. GetColumnType reverses GetColumnTypeName for the importable types,
 * so a chosen name turns back into its type. WantUnits and GetColumnUnits test the same two groups
 * of types, length and angle, so the two methods must be changed together. The only state is
 * importableColumns, which is set when the object is built and never changed afterwards.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing.Utils
{
    /// <summary>
    /// CurveTypeHelper, a utility class useful for several of the importing classes.
    /// </summary>
    public class CurveTypeHelper
    {
        public List<string> GetImportColumnNames()
        {
            List<string> myArray = new List<string>();
            // "Undefined" is always at index 0. It is added by hand because GetColumnTypeName
            // returns an empty string for ColumnTypes.Undefined, and the loop skips Undefined so
            // it cannot appear twice.
            myArray.Add("Undefined");
            // The names come out in the enum's declaration order, not in the order of
            // importableColumns.
            foreach (ColumnTypes colType in Enum.GetValues(typeof(ColumnTypes)))
            {
                if (importableColumns.Contains(colType) && colType != ColumnTypes.Undefined)
                {
                    // If a type is added to importableColumns without a case in GetColumnTypeName,
                    // an empty string is added to the list here.
                    myArray.Add(GetColumnTypeName(colType));
                }
            }

            return myArray;
        }

        public int NumberOfImportableProperties()
        {
            // The count is the size of importableColumns, 12 as written. It leaves out the
            // "Undefined" entry that GetImportColumnNames puts first.
            return importableColumns.Count;
        }

        public bool IsHelperColumn(ColumnTypes colType)
        {
            // Date and Scaling are neither in importableColumns nor named by GetColumnTypeName, so
            // they never appear in the import name list.
            if (colType == ColumnTypes.Date || colType == ColumnTypes.Scaling)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// There are twelve entries. Each one has a name in GetColumnTypeName and the same string
        /// in GetColumnType, so a name picked from GetImportColumnNames converts back to its type.
        /// A new entry needs matching cases in both methods.
        /// </summary>
        private List<ColumnTypes> importableColumns = new List<ColumnTypes>() {
            ColumnTypes.StartDip, ColumnTypes.EndDip, ColumnTypes.BreakoutWidth, 
            ColumnTypes.BreakoutHeight, ColumnTypes.BreakoutUpperLeft, ColumnTypes.BreakoutLowerLeft,
            ColumnTypes.TensileFracUpper, ColumnTypes.TensileFracLower, ColumnTypes.TensileFracHeight,
            ColumnTypes.Lithology, ColumnTypes.Comments, ColumnTypes.Description
        };

        /// <summary>
        /// Converts from a string name to the column type.
        /// </summary>
        /// <param name="name">"Start Dip Angle", "End Dip Angle", "Breakout Width", "Breakout Height", "Lithology", "Comments", "Description"</param>
        /// <returns></returns>
        public ColumnTypes GetColumnType(string name)
        {
            // Undefined is returned for any name that is not matched. String.Compare(string,
            // string) is case-sensitive and treats null as less than any string, so "lithology",
            // an empty string or null all give Undefined instead of throwing.
            ColumnTypes colType = ColumnTypes.Undefined;
            if (String.Compare(name, "Start Dip Angle") == 0)
            {
                colType = ColumnTypes.StartDip;
            }
            else if (String.Compare(name, "End Dip Angle") == 0)
            {
                colType = ColumnTypes.EndDip;
            }
            else if (String.Compare(name, "Breakout Width") == 0)
            {
                colType = ColumnTypes.BreakoutWidth;
            }
            else if (String.Compare(name, "Breakout Height") == 0)
            {
                colType = ColumnTypes.BreakoutHeight;
            }
            else if (String.Compare(name, "Lithology") == 0)
            {
                colType = ColumnTypes.Lithology;
            }
            else if (String.Compare(name, "Comments") == 0)
            {
                colType = ColumnTypes.Comments;
            }
            else if (String.Compare(name, "Description") == 0)
            {
                colType = ColumnTypes.Description;
            }
            else if (String.Compare(name, "Breakout Upper Left") == 0)
            {
                colType = ColumnTypes.BreakoutUpperLeft;
            }
            else if (String.Compare(name, "Breakout Lower Left") == 0)
            {
                colType = ColumnTypes.BreakoutLowerLeft;
            }
            else if (String.Compare(name, "Tensile Fracture Upper") == 0)
            {
                colType = ColumnTypes.TensileFracUpper;
            }
            else if (String.Compare(name, "Tensile Fracture Lower") == 0)
            {
                colType = ColumnTypes.TensileFracLower;
            }
            else if (String.Compare(name, "Tensile Fracture Height") == 0)
            {
                colType = ColumnTypes.TensileFracHeight;
            }

            return colType;
        }

        /// <summary>
        /// Converts from the column type to a string name.
        /// </summary>
        /// <param name="columnType">The column type to name.</param>
        /// <returns>The display name of the column type, or an empty string if it has none.</returns>
        public string GetColumnTypeName(ColumnTypes columnType)
        {
            // Types without a case below, such as Undefined, Date, Scaling or Depth, fall through
            // to the default branch and return this empty string.
            string result = "";
            switch (columnType)
            {
                case ColumnTypes.StartDip:
                    result = "Start Dip Angle";
                    break;
                case ColumnTypes.EndDip:
                    result = "End Dip Angle";
                    break;
                case ColumnTypes.BreakoutHeight:
                    result = "Breakout Height";
                    break;
                case ColumnTypes.BreakoutWidth:
                    result = "Breakout Width";
                    break;
                // Interpreter has a name but is not in importableColumns, and GetColumnType has no
                // branch for it. So "Interpreter" converts back to Undefined.
                case ColumnTypes.Interpreter:
                    result = "Interpreter";
                    break;
                case ColumnTypes.Comments:
                    result = "Comments";
                    break;
                case ColumnTypes.Description:
                    result = "Description";
                    break;
                case ColumnTypes.Lithology:
                    result = "Lithology";
                    break;
                case ColumnTypes.BreakoutUpperLeft:
                    result = "Breakout Upper Left";
                    break;
                case ColumnTypes.BreakoutLowerLeft:
                    result = "Breakout Lower Left";
                    break;
                case ColumnTypes.TensileFracUpper:
                    result = "Tensile Fracture Upper";
                    break;
                case ColumnTypes.TensileFracLower:
                    result = "Tensile Fracture Lower";
                    break;
                case ColumnTypes.TensileFracHeight:
                    result = "Tensile Fracture Height";
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Does the column type want a UI for a corresponding unit?
        /// </summary>
        /// <param name="colType"></param>
        /// <returns></returns>
        public bool WantUnits(ColumnTypes colType)
        {
            // The length group is Depth, TensileFracHeight and BreakoutHeight. BreakoutWidth and
            // the other breakout and fracture positions are in the angular group below. These
            // groups must match GetColumnUnits, or a unit selector could be shown with an empty
            // unit list.
            if(colType == ColumnTypes.Depth ||
                colType == ColumnTypes.TensileFracHeight ||
                colType == ColumnTypes.BreakoutHeight)
            {
                //Physical Measurement Length
                return true;
            }
            else if( 
                colType == ColumnTypes.Dip ||
                colType == ColumnTypes.Azimuth ||
                colType == ColumnTypes.TrueDip ||
                colType == ColumnTypes.TrueAzimuth ||
                colType == ColumnTypes.BreakoutWidth ||
                colType == ColumnTypes.BreakoutUpperLeft ||
                colType == ColumnTypes.BreakoutLowerLeft ||
                colType == ColumnTypes.TensileFracUpper ||
                colType == ColumnTypes.TensileFracLower ||
                colType == ColumnTypes.StartDip ||
                colType == ColumnTypes.EndDip ||
                colType == ColumnTypes.CoreOrient
                )
            {
                //Angular Units
                return true;
            }
            // Lithology, Comments, Description, Date and any other type not listed get no unit
            // selector.
            return false;
        }

        /// <summary>
        /// Get the list of available compatible units corresponding to the column type
        /// </summary>
        /// <param name="colType"></param>
        /// <returns></returns>
        public List<Unit> GetColumnUnits(ColumnTypes colType)
        {
            // Types outside both groups get this empty list back, not null. For example,
            // GetColumnUnits(ColumnTypes.Lithology) has Count 0.
            List<Unit> result = new List<Unit>();
            if (colType == ColumnTypes.Depth ||
                colType == ColumnTypes.TensileFracHeight ||
                colType == ColumnTypes.BreakoutHeight)
            {
                //Physical Measurement Length
                foreach (Unit u in UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.PhysicalMeasurementLength).Units)
                {
                    // Only units marked as input units are offered. Other catalogue units in the
                    // category are skipped, so a category with no input units also gives an empty
                    // list.
                    if (u.IsInputUnit)
                    {
                        result.Add(u);
                    }
                }
            }
            else if (colType == ColumnTypes.Dip ||
                colType == ColumnTypes.Azimuth ||
                colType == ColumnTypes.TrueDip ||
                colType == ColumnTypes.TrueAzimuth ||
                colType == ColumnTypes.BreakoutWidth ||
                colType == ColumnTypes.BreakoutUpperLeft ||
                colType == ColumnTypes.BreakoutLowerLeft ||
                colType == ColumnTypes.TensileFracUpper ||
                colType == ColumnTypes.TensileFracLower ||
                colType == ColumnTypes.StartDip ||
                colType == ColumnTypes.EndDip ||
                colType == ColumnTypes.CoreOrient
                )
            {
                //Angular Units
                foreach (Unit u in UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.AngularUnits).Units)
                {
                    if (u.IsInputUnit)
                    {
                        result.Add(u);
                    }
                }
            }
            // A new list is built on each call, so a caller can change it without affecting later
            // calls.
            return result;
        }
    }
}
