/*
 * Carries what is needed to turn picks read from a file into a target pick set. It holds the
 * parsed rows, a fallback data type with its name and user-defined flag, type-name mappings, a dip
 * orientation setting, and the tool and pick set to use. Each row is a PickRecord that keeps its
 * numeric values and their units side by side, along with descriptive text fields and the pick
 * built from it.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Geometry;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Interfaces;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Units;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.Utils;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    using DataTypes = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes;

    public class ImportPicksFromFileInfo
    {
        /// <summary>
        /// Rows to import; the list starts empty rather than null so callers can add to it
        /// directly.
        /// </summary>
        public List<PickRecord> Records = new List<PickRecord>();
        public DataTypes DefaultDataType;
        /// <summary>
        /// Name that goes with DefaultDataType; it stays "Undefined" until a caller sets it.
        /// </summary>
        public string DataTypeName = "Undefined";
        public bool UserDefinedDataType;
        public ImportMappings DataTypeMappings = new ImportMappings();
        public DipOrientator.Orientation DipOrientation;
        public Tool Tool;
        public ImagePickSet TargetPickSet;

        public class PickRecord
        {
            /// <summary>
            /// Numeric values start as NaN rather than 0, so an absent value stays distinguishable
            /// from a real zero reading.
            /// </summary>
            public double Depth = Double.NaN;
            public double Angle = Double.NaN;
            public double Azimuth = Double.NaN;
            public double Quality = Double.NaN;
            public string Type = "";
            public double StartAngle = Double.NaN;
            public double EndAngle = Double.NaN;
            public double BreakoutWidth = Double.NaN;
            public double BreakoutHeight = Double.NaN;
            public double BreakoutUpperLeft = Double.NaN;
            public double BreakotLowerLeft = Double.NaN;
            public double TensileFractureHeight = Double.NaN;
            public double TensileFractureUpper = Double.NaN;
            public double TensileFractureLower = Double.NaN;
            /// <summary>
            /// Defaults to "Downhole" when no direction is supplied.
            /// </summary>
            public string TruncatingDirection = "Downhole";

            /// <summary>
            /// Each value above has its own unit field, left unassigned until a reader sets it.
            /// </summary>
            public Unit DepthUnit;
            public Unit AngleUnit;
            public Unit AzimuthUnit;
            public Unit StartUnit;
            public Unit EndUnit;
            public Unit BreakoutWidthUnit;
            public Unit BreakoutHeightUnit;
            public Unit BreakoutUpperLeftUnit;
            public Unit BreakoutLowerLeftUnit;
            public Unit TensileFractureHeightUnit;
            public Unit TensileFractureUpperUnit;
            public Unit TensileFractureLowerUnit;
            public bool IsBreakout = false;

            public string Comments;
            public string Description;
            public string Lithology;
            public string Interpreter;
            public string DataID;
            public string TruncatingUPID;
            public string TruncatingDownID;
            public string TruncatingID;
            /// <summary>
            /// Pick built from this record; null until one is created.
            /// </summary>
            public PickBase Pick;
        }
    }
}
