/*
 * Holds the working state of a pay consolidation in one serializable object: well lists, zone
 * lists, parameter lists, per-zone string and numeric tables, a saved flag and an integer unit
 * setting. Each of these sits in a private field behind a plain get/set property, and the class
 * itself never reads them, so callers fill and interpret them. Construction also fills eight
 * parallel public Sum lists from a built-in 127-row table of zone summary parameters, and index i
 * in every one of those lists describes the same parameter. Getters hand out the live list
 * objects, so an edit made through one reference is seen by every other holder of the same
 * instance.
 */
namespace FENVITEC.IP.UnconventionalResources.PayConsolidate
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Marking the class Serializable lets the runtime formatters persist every field, private
    /// lists and the public Sum lists alike; when such a formatter rebuilds an instance it does not
    /// run the constructor, so the Sum lists then come from the stream rather than from
    /// InitZoneParms.
    /// </summary>
    [Serializable]
    public class PayData
    {

        /// <summary>
        /// Starts true, so a freshly constructed instance reports itself as saved until some caller
        /// sets DataSaved to false; the class never changes this flag on its own, even when a list
        /// is replaced or edited.
        /// </summary>
        private bool dataSaved = true;
        /// <summary>
        /// Defaults to 0 because nothing assigns it during construction; the setter accepts any
        /// int, so any mapping from this value to the metric-style or the foot-style columns of the
        /// Sum lists lives with the callers.
        /// </summary>
        private int unitSys;
        /// <summary>
        /// Each element is an untyped object array, so the count and types of its items are fixed
        /// only by whoever adds rows; reading an item needs a cast that fails at run time if the
        /// layout differs from what the reader expects.
        /// </summary>
        private List<object[]> wellObjList = new List<object[]>();
        /// <summary>
        /// Well lists start empty rather than null, so a caller can Add or iterate straight away on
        /// a new instance without a null check, as long as nobody has assigned null through the
        /// setter.
        /// </summary>
        private List<string> wellNameList = new List<string>();
        /// <summary>
        /// Kept apart from wellNameList, and nothing in this class checks that the selected names
        /// also appear in wellNameList or keeps the two in step when either is replaced.
        /// </summary>
        private List<string> wellListSelected = new List<string>();
        /// <summary>
        /// Independent of the well name lists; if callers pair entries by position with
        /// wellNameList, they must add and remove in both together, because this class does not
        /// enforce equal lengths.
        /// </summary>
        private List<string> uwiList = new List<string>();
        /// <summary>
        /// The three zone lists are separate instances with no link between them, so a change to
        /// one (for example removing a zone from the selection) leaves the others as they were.
        /// </summary>
        private List<string> zoneListOriginal = new List<string>();
        private List<string> zoneListDesired = new List<string>();
        private List<string> zoneListSelected = new List<string>();
        /// <summary>
        /// Parameter names and their units are held in two lists; any one-to-one pairing by index
        /// between parmList and parmUnitList, or between parmListSelected and
        /// parmSelectedUnitsList, depends on callers adding to both in the same order.
        /// </summary>
        private List<string> parmList = new List<string>();
        private List<string> parmUnitList = new List<string>();
        private List<string> parmListSelected = new List<string>();
        private List<string> parmSelectedUnitsList = new List<string>();
        /// <summary>
        /// Each entry is a two-dimensional string table whose shape is chosen by the caller that
        /// adds it; nothing here ties its row count to ZoneNames or to the Sum parameter count.
        /// </summary>
        private List<string[,]> zoneSummary = new List<string[,]>();
        /// <summary>
        /// Separate from the zone lists above; whether index i here matches entry i of ZoneSummary
        /// or ZoneData is up to the callers that fill all three.
        /// </summary>
        private List<string> zoneNames = new List<string>();
        /// <summary>
        /// Numeric counterpart to zoneSummary: a list of double grids whose dimensions are set by
        /// the code that adds them, with no bounds or shape check in this class.
        /// </summary>
        private List<double[,]> zoneData = new List<double[,]>();
        /// <summary>
        /// The eight Sum lists are public fields, not properties, so callers can add, remove or
        /// replace them directly; their field initializers run before the constructor body, which
        /// is why InitZoneParms can Add to them without creating them first.
        /// </summary>
        public List<string> SumParmList     = new List<string>();
        /// <summary>
        /// Receives column 1 of each table row: "min" for rows 0 and 2, "max" for rows 1 and 3,
        /// "tot" for the 15 thickness, volume-in-place and pore volume-thickness rows, and "none"
        /// for the remaining 108.
        /// </summary>
        public List<string> SumParmTypeList = new List<string>();
        /// <summary>
        /// SumSiUnitList and SumSiUnitCList take columns 2 and 3; they hold metric-style labels
        /// such as "m", "kPaa" and "hm3", and the C list often spells the same unit differently,
        /// e.g. "vol frac" against "fraction" or "Deg C" against "C".
        /// </summary>
        public List<string> SumSiUnitList   = new List<string>();
        public List<string> SumSiUnitCList  = new List<string>();
        /// <summary>
        /// Holds .NET standard fixed-point format strings from column 4; passing one to
        /// double.ToString gives that many decimals, so "F3" turns 1234.56789 into "1234.568" with
        /// the current culture's decimal separator.
        /// </summary>
        public List<string> SumSiFmtList    = new List<string>();
        /// <summary>
        /// SumImUnitList, SumImUnitCList and SumImFmtList take columns 5 to 7, the foot-style
        /// counterparts ("ft", "psia", "Bscf") with their own alternate spellings and decimal
        /// counts, which differ from the metric-style format on some rows.
        /// </summary>
        public List<string> SumImUnitList   = new List<string>();
        public List<string> SumImUnitCList  = new List<string>();
        public List<string> SumImFmtList    = new List<string>();

        /// <summary>
        /// Every instance built through this constructor starts with the same 127 Sum entries and
        /// with empty well, zone and parameter lists.
        /// </summary>
        public PayData()
        {
            // The only call to InitZoneParms in this class; since it appends instead of clearing,
            // running it a second time on the same instance would add a second copy of all 127
            // rows to each Sum list.
            this.InitZoneParms();
        }

        /// <summary>
        /// Plain flag with no side effects; setting it does not save or check anything, it only
        /// records what the caller reports.
        /// </summary>
        public bool DataSaved
        {
            get
            {
                return this.dataSaved;
            }
            set
            {
                this.dataSaved = value;
            }
        }

        /// <summary>
        /// No range check: the value is stored as given and read back unchanged.
        /// </summary>
        public int UnitSys
        {
            get
            {
                return this.unitSys;
            }
            set
            {
                this.unitSys = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, so a caller's Add or Remove acts on the
        /// instance's state; the setter swaps the reference, leaving anyone who kept the old list
        /// with a detached copy.
        /// </summary>
        public List<object[]> WellObjList
        {
            get
            {
                return this.wellObjList;
            }
            set
            {
                // Assigning null is accepted, and later getter calls then return null, so callers
                // that replace lists should pass an empty list when they mean no wells.
                this.wellObjList = value;
            }
        }

        /// <summary>
        /// Same live-reference behaviour as WellObjList: the list handed out is the instance's own,
        /// not a copy.
        /// </summary>
        public List<string> WellNameList
        {
            get
            {
                return this.wellNameList;
            }
            set
            {
                this.wellNameList = value;
            }
        }

        /// <summary>
        /// Replacing this list does not touch WellNameList, so a new selection may name wells that
        /// are not in the name list unless the caller checks.
        /// </summary>
        public List<string> WellListSelected
        {
            get
            {
                return this.wellListSelected;
            }
            set
            {
                this.wellListSelected = value;
            }
        }

        /// <summary>
        /// Returns the same object on every call until the setter replaces it.
        /// </summary>
        public List<string> UwiList
        {
            get
            {
                return this.uwiList;
            }
            set
            {
                this.uwiList = value;
            }
        }

        /// <summary>
        /// ZoneListOriginal, ZoneListDesired and ZoneListSelected are each swapped independently;
        /// setting one never resets or trims the others.
        /// </summary>
        public List<string> ZoneListOriginal
        {
            get
            {
                return this.zoneListOriginal;
            }
            set
            {
                this.zoneListOriginal = value;
            }
        }

        public List<string> ZoneListDesired
        {
            get
            {
                return this.zoneListDesired;
            }
            set
            {
                this.zoneListDesired = value;
            }
        }

        public List<string> ZoneListSelected
        {
            get
            {
                return this.zoneListSelected;
            }
            set
            {
                this.zoneListSelected = value;
            }
        }

        /// <summary>
        /// Unrelated to SumParmList: this list starts empty and holds whatever names a caller puts
        /// in it, while SumParmList is filled from the built-in table.
        /// </summary>
        public List<string> ParmList
        {
            get
            {
                return this.parmList;
            }
            set
            {
                this.parmList = value;
            }
        }

        /// <summary>
        /// Caller-maintained; the class does not derive these unit strings from SumSiUnitList or
        /// SumImUnitList.
        /// </summary>
        public List<string> ParmUnitList
        {
            get
            {
                return this.parmUnitList;
            }
            set
            {
                this.parmUnitList = value;
            }
        }

        /// <summary>
        /// Stored as given; nothing checks that each selected name exists in ParmList.
        /// </summary>
        public List<string> ParmListSelected
        {
            get
            {
                return this.parmListSelected;
            }
            set
            {
                this.parmListSelected = value;
            }
        }

        /// <summary>
        /// Held beside ParmListSelected; positional pairing between the two holds only if callers
        /// update both together.
        /// </summary>
        public List<string> ParmSelectedUnitsList
        {
            get
            {
                return this.parmSelectedUnitsList;
            }
            set
            {
                this.parmSelectedUnitsList = value;
            }
        }

        /// <summary>
        /// Exposes the list of string tables by reference, so changing a cell in one of its arrays
        /// is visible to every holder of this instance.
        /// </summary>
        public List<string[,]> ZoneSummary
        {
            get
            {
                return this.zoneSummary;
            }
            set
            {
                this.zoneSummary = value;
            }
        }

        /// <summary>
        /// Plain pass-through to zoneNames with no copying or validation.
        /// </summary>
        public List<string> ZoneNames
        {
            get
            {
                return this.zoneNames;
            }
            set
            {
                this.zoneNames = value;
            }
        }

        /// <summary>
        /// Exposes the numeric grids by reference; the arrays inside are the stored ones, so
        /// writing to a cell changes the instance's data directly.
        /// </summary>
        public List<double[,]> ZoneData
        {
            get
            {
                return this.zoneData;
            }
            set
            {
                this.zoneData = value;
            }
        }

        /// <summary>
        /// Builds an eight-column table of zone summary parameters row by row, then copies each
        /// column into its own Sum list so that entry i of every list describes the same parameter;
        /// the row number is therefore the key shared across all eight lists.
        /// </summary>
        private void InitZoneParms()
        {
            int idex;
            // The first dimension, 127, sets how many rows the loop below copies; if it is raised
            // without filling the new rows, their cells stay null and null strings are appended to
            // every Sum list.
            string[,] zoneParmAtrb = new string[127, 8];
            // Column layout for every row: 0 name, 1 type tag, 2 and 3 metric-style unit labels, 4
            // metric-style format, 5 and 6 foot-style unit labels, 7 foot-style format; here a top
            // depth of 1523.45678 formatted with "F3" shows as "1523.457".
            zoneParmAtrb[0, 0] = "Top Measured Depth";
            zoneParmAtrb[0, 1] = "min";
            zoneParmAtrb[0, 2] = "m";
            zoneParmAtrb[0, 3] = "m";
            zoneParmAtrb[0, 4] = "F3";
            zoneParmAtrb[0, 5] = "ft";
            zoneParmAtrb[0, 6] = "ft";
            zoneParmAtrb[0, 7] = "F3";
            // Top depths (rows 0 and 2) carry "min" and bottom depths (rows 1 and 3) carry "max",
            // while the Minimum and Maximum named rows further down carry "none", so the tag is
            // set per row and cannot be inferred from the name.
            zoneParmAtrb[1, 0] = "Bottom Measured Depth";
            zoneParmAtrb[1, 1] = "max";
            zoneParmAtrb[1, 2] = "m";
            zoneParmAtrb[1, 3] = "m";
            zoneParmAtrb[1, 4] = "F3";
            zoneParmAtrb[1, 5] = "ft";
            zoneParmAtrb[1, 6] = "ft";
            zoneParmAtrb[1, 7] = "F3";
            zoneParmAtrb[2, 0] = "Top True Vertical Depth";
            zoneParmAtrb[2, 1] = "min";
            zoneParmAtrb[2, 2] = "m";
            zoneParmAtrb[2, 3] = "m";
            zoneParmAtrb[2, 4] = "F3";
            zoneParmAtrb[2, 5] = "ft";
            zoneParmAtrb[2, 6] = "ft";
            zoneParmAtrb[2, 7] = "F3";
            zoneParmAtrb[3, 0] = "Bottom True Vertical Depth";
            zoneParmAtrb[3, 1] = "max";
            zoneParmAtrb[3, 2] = "m";
            zoneParmAtrb[3, 3] = "m";
            zoneParmAtrb[3, 4] = "F3";
            zoneParmAtrb[3, 5] = "ft";
            zoneParmAtrb[3, 6] = "ft";
            zoneParmAtrb[3, 7] = "F3";
            // Fraction rows keep the same label on both sides ("vol frac" and "fraction"), so for
            // these the unit system changes nothing but the chosen column; with "F5" a value of
            // 0.123456 shows as "0.12346".
            zoneParmAtrb[4, 0] = "Minimum Clay Content";
            zoneParmAtrb[4, 1] = "none";
            zoneParmAtrb[4, 2] = "vol frac";
            zoneParmAtrb[4, 3] = "fraction";
            zoneParmAtrb[4, 4] = "F5";
            zoneParmAtrb[4, 5] = "vol frac";
            zoneParmAtrb[4, 6] = "fraction";
            zoneParmAtrb[4, 7] = "F5";
            zoneParmAtrb[5, 0] = "Maximum Clay Content";
            zoneParmAtrb[5, 1] = "none";
            zoneParmAtrb[5, 2] = "vol frac";
            zoneParmAtrb[5, 3] = "fraction";
            zoneParmAtrb[5, 4] = "F5";
            zoneParmAtrb[5, 5] = "vol frac";
            zoneParmAtrb[5, 6] = "fraction";
            zoneParmAtrb[5, 7] = "F5";
            zoneParmAtrb[6, 0] = "Minimum Porosity";
            zoneParmAtrb[6, 1] = "none";
            zoneParmAtrb[6, 2] = "vol frac";
            zoneParmAtrb[6, 3] = "fraction";
            zoneParmAtrb[6, 4] = "F5";
            zoneParmAtrb[6, 5] = "vol frac";
            zoneParmAtrb[6, 6] = "fraction";
            zoneParmAtrb[6, 7] = "F5";
            zoneParmAtrb[7, 0] = "Maximum Porosity";
            zoneParmAtrb[7, 1] = "none";
            zoneParmAtrb[7, 2] = "vol frac";
            zoneParmAtrb[7, 3] = "fraction";
            zoneParmAtrb[7, 4] = "F5";
            zoneParmAtrb[7, 5] = "vol frac";
            zoneParmAtrb[7, 6] = "fraction";
            zoneParmAtrb[7, 7] = "F5";
            zoneParmAtrb[8, 0] = "Minimum Water Sat";
            zoneParmAtrb[8, 1] = "none";
            zoneParmAtrb[8, 2] = "vol frac";
            zoneParmAtrb[8, 3] = "fraction";
            zoneParmAtrb[8, 4] = "F5";
            zoneParmAtrb[8, 5] = "vol frac";
            zoneParmAtrb[8, 6] = "fraction";
            zoneParmAtrb[8, 7] = "F5";
            zoneParmAtrb[9, 0] = "Maximum Water Sat";
            zoneParmAtrb[9, 1] = "none";
            zoneParmAtrb[9, 2] = "vol frac";
            zoneParmAtrb[9, 3] = "fraction";
            zoneParmAtrb[9, 4] = "F5";
            zoneParmAtrb[9, 5] = "vol frac";
            zoneParmAtrb[9, 6] = "fraction";
            zoneParmAtrb[9, 7] = "F5";
            // Rows 10 to 15 are thicknesses tagged "tot", in "m" or "ft" with three decimals.
            zoneParmAtrb[10, 0] = "Gross Measured Thickness";
            zoneParmAtrb[10, 1] = "tot";
            zoneParmAtrb[10, 2] = "m";
            zoneParmAtrb[10, 3] = "m";
            zoneParmAtrb[10, 4] = "F3";
            zoneParmAtrb[10, 5] = "ft";
            zoneParmAtrb[10, 6] = "ft";
            zoneParmAtrb[10, 7] = "F3";
            zoneParmAtrb[11, 0] = "Net Measured Thickness";
            zoneParmAtrb[11, 1] = "tot";
            zoneParmAtrb[11, 2] = "m";
            zoneParmAtrb[11, 3] = "m";
            zoneParmAtrb[11, 4] = "F3";
            zoneParmAtrb[11, 5] = "ft";
            zoneParmAtrb[11, 6] = "ft";
            zoneParmAtrb[11, 7] = "F3";
            zoneParmAtrb[12, 0] = "Pay Measured Thickness";
            zoneParmAtrb[12, 1] = "tot";
            zoneParmAtrb[12, 2] = "m";
            zoneParmAtrb[12, 3] = "m";
            zoneParmAtrb[12, 4] = "F3";
            zoneParmAtrb[12, 5] = "ft";
            zoneParmAtrb[12, 6] = "ft";
            zoneParmAtrb[12, 7] = "F3";
            zoneParmAtrb[13, 0] = "Gross TVD Thickness";
            zoneParmAtrb[13, 1] = "tot";
            zoneParmAtrb[13, 2] = "m";
            zoneParmAtrb[13, 3] = "m";
            zoneParmAtrb[13, 4] = "F3";
            zoneParmAtrb[13, 5] = "ft";
            zoneParmAtrb[13, 6] = "ft";
            zoneParmAtrb[13, 7] = "F3";
            zoneParmAtrb[14, 0] = "Net TVD Thickness";
            zoneParmAtrb[14, 1] = "tot";
            zoneParmAtrb[14, 2] = "m";
            zoneParmAtrb[14, 3] = "m";
            zoneParmAtrb[14, 4] = "F3";
            zoneParmAtrb[14, 5] = "ft";
            zoneParmAtrb[14, 6] = "ft";
            zoneParmAtrb[14, 7] = "F3";
            zoneParmAtrb[15, 0] = "Pay TVD Thickness";
            zoneParmAtrb[15, 1] = "tot";
            zoneParmAtrb[15, 2] = "m";
            zoneParmAtrb[15, 3] = "m";
            zoneParmAtrb[15, 4] = "F3";
            zoneParmAtrb[15, 5] = "ft";
            zoneParmAtrb[15, 6] = "ft";
            zoneParmAtrb[15, 7] = "F3";
            // Storage capacities use "F4" on the metric-style side but "F3" on the foot-style
            // side, so the same row can print a different number of decimals depending on which
            // format list is used: 1.23456 gives "1.2346" with "F4" and "1.235" with "F3".
            zoneParmAtrb[16, 0] = "Organic Fraction Methane Langmuir Storage Capacity";
            zoneParmAtrb[16, 1] = "none";
            zoneParmAtrb[16, 2] = "cm3/g";
            zoneParmAtrb[16, 3] = "cm3/g";
            zoneParmAtrb[16, 4] = "F4";
            zoneParmAtrb[16, 5] = "scf/ton";
            zoneParmAtrb[16, 6] = "scf/ton";
            zoneParmAtrb[16, 7] = "F3";
            zoneParmAtrb[17, 0] = "Organic Fraction Ethane Langmuir Storage Capacity";
            zoneParmAtrb[17, 1] = "none";
            zoneParmAtrb[17, 2] = "cm3/g";
            zoneParmAtrb[17, 3] = "cm3/g";
            zoneParmAtrb[17, 4] = "F4";
            zoneParmAtrb[17, 5] = "scf/ton";
            zoneParmAtrb[17, 6] = "scf/ton";
            zoneParmAtrb[17, 7] = "F3";
            zoneParmAtrb[18, 0] = "Organic Fraction Propane Langmuir Storage Capacity";
            zoneParmAtrb[18, 1] = "none";
            zoneParmAtrb[18, 2] = "cm3/g";
            zoneParmAtrb[18, 3] = "cm3/g";
            zoneParmAtrb[18, 4] = "F4";
            zoneParmAtrb[18, 5] = "scf/ton";
            zoneParmAtrb[18, 6] = "scf/ton";
            zoneParmAtrb[18, 7] = "F3";
            zoneParmAtrb[19, 0] = "Organic Fraction Langmuir N2 Storage Capacity";
            zoneParmAtrb[19, 1] = "none";
            zoneParmAtrb[19, 2] = "cm3/g";
            zoneParmAtrb[19, 3] = "cm3/g";
            zoneParmAtrb[19, 4] = "F4";
            zoneParmAtrb[19, 5] = "scf/ton";
            zoneParmAtrb[19, 6] = "scf/ton";
            zoneParmAtrb[19, 7] = "F3";
            zoneParmAtrb[20, 0] = "Organic Fraction Langmuir CO2 Storage Capacity";
            zoneParmAtrb[20, 1] = "none";
            zoneParmAtrb[20, 2] = "cm3/g";
            zoneParmAtrb[20, 3] = "cm3/g";
            zoneParmAtrb[20, 4] = "F4";
            zoneParmAtrb[20, 5] = "scf/ton";
            zoneParmAtrb[20, 6] = "scf/ton";
            zoneParmAtrb[20, 7] = "F3";
            // Pressure rows spell the metric unit "kPaa" in column 2 and "kpaa" in column 3, so a
            // comparison against one spelling will not match the other unless it ignores case.
            zoneParmAtrb[21, 0] = "Methane Langmuir Pressure";
            zoneParmAtrb[21, 1] = "none";
            zoneParmAtrb[21, 2] = "kPaa";
            zoneParmAtrb[21, 3] = "kpaa";
            zoneParmAtrb[21, 4] = "F3";
            zoneParmAtrb[21, 5] = "psia";
            zoneParmAtrb[21, 6] = "psia";
            zoneParmAtrb[21, 7] = "F3";
            zoneParmAtrb[22, 0] = "Ethane Langmuir Pressure";
            zoneParmAtrb[22, 1] = "none";
            zoneParmAtrb[22, 2] = "kPaa";
            zoneParmAtrb[22, 3] = "kpaa";
            zoneParmAtrb[22, 4] = "F3";
            zoneParmAtrb[22, 5] = "psia";
            zoneParmAtrb[22, 6] = "psia";
            zoneParmAtrb[22, 7] = "F3";
            zoneParmAtrb[23, 0] = "Propane Langmuir Pressure";
            zoneParmAtrb[23, 1] = "none";
            zoneParmAtrb[23, 2] = "kPaa";
            zoneParmAtrb[23, 3] = "kpaa";
            zoneParmAtrb[23, 4] = "F3";
            zoneParmAtrb[23, 5] = "psia";
            zoneParmAtrb[23, 6] = "psia";
            zoneParmAtrb[23, 7] = "F3";
            zoneParmAtrb[24, 0] = "N2 Langmuir Pressure";
            zoneParmAtrb[24, 1] = "none";
            zoneParmAtrb[24, 2] = "kPaa";
            zoneParmAtrb[24, 3] = "kpaa";
            zoneParmAtrb[24, 4] = "F3";
            zoneParmAtrb[24, 5] = "psia";
            zoneParmAtrb[24, 6] = "psia";
            zoneParmAtrb[24, 7] = "F3";
            zoneParmAtrb[25, 0] = "CO2 Langmuir Pressure";
            zoneParmAtrb[25, 1] = "none";
            zoneParmAtrb[25, 2] = "kPaa";
            zoneParmAtrb[25, 3] = "kpaa";
            zoneParmAtrb[25, 4] = "F3";
            zoneParmAtrb[25, 5] = "psia";
            zoneParmAtrb[25, 6] = "psia";
            zoneParmAtrb[25, 7] = "F3";
            // Rows 26 and 27 are single multicomponent entries, separate from the per-gas rows 16
            // to 25 for methane, ethane, propane, N2 and CO2.
            zoneParmAtrb[26, 0] = "Multicomponent Organic Fraction Langmuir Storage Capacity";
            zoneParmAtrb[26, 1] = "none";
            zoneParmAtrb[26, 2] = "cm3/g";
            zoneParmAtrb[26, 3] = "cm3/g";
            zoneParmAtrb[26, 4] = "F4";
            zoneParmAtrb[26, 5] = "scf/ton";
            zoneParmAtrb[26, 6] = "scf/ton";
            zoneParmAtrb[26, 7] = "F3";
            zoneParmAtrb[27, 0] = "Multicomponent Langmuir Pressure";
            zoneParmAtrb[27, 1] = "none";
            zoneParmAtrb[27, 2] = "kPaa";
            zoneParmAtrb[27, 3] = "kpaa";
            zoneParmAtrb[27, 4] = "F3";
            zoneParmAtrb[27, 5] = "psia";
            zoneParmAtrb[27, 6] = "psia";
            zoneParmAtrb[27, 7] = "F3";
            // Rows 28 to 42 are gas concentrations in the order methane, ethane, propane, N2, CO2,
            // repeated for free, adsorbed and total gas, all as "molf" in columns 2 and 5 and
            // "fraction" in columns 3 and 6.
            zoneParmAtrb[28, 0] = "Free Gas Methane Concentration";
            zoneParmAtrb[28, 1] = "none";
            zoneParmAtrb[28, 2] = "molf";
            zoneParmAtrb[28, 3] = "fraction";
            zoneParmAtrb[28, 4] = "F5";
            zoneParmAtrb[28, 5] = "molf";
            zoneParmAtrb[28, 6] = "fraction";
            zoneParmAtrb[28, 7] = "F5";
            zoneParmAtrb[29, 0] = "Free Gas Ethane Concentration";
            zoneParmAtrb[29, 1] = "none";
            zoneParmAtrb[29, 2] = "molf";
            zoneParmAtrb[29, 3] = "fraction";
            zoneParmAtrb[29, 4] = "F5";
            zoneParmAtrb[29, 5] = "molf";
            zoneParmAtrb[29, 6] = "fraction";
            zoneParmAtrb[29, 7] = "F5";
            zoneParmAtrb[30, 0] = "Free Gas Propane Concentration";
            zoneParmAtrb[30, 1] = "none";
            zoneParmAtrb[30, 2] = "molf";
            zoneParmAtrb[30, 3] = "fraction";
            zoneParmAtrb[30, 4] = "F5";
            zoneParmAtrb[30, 5] = "molf";
            zoneParmAtrb[30, 6] = "fraction";
            zoneParmAtrb[30, 7] = "F5";
            zoneParmAtrb[31, 0] = "Free Gas N2 Concentration";
            zoneParmAtrb[31, 1] = "none";
            zoneParmAtrb[31, 2] = "molf";
            zoneParmAtrb[31, 3] = "fraction";
            zoneParmAtrb[31, 4] = "F5";
            zoneParmAtrb[31, 5] = "molf";
            zoneParmAtrb[31, 6] = "fraction";
            zoneParmAtrb[31, 7] = "F5";
            zoneParmAtrb[32, 0] = "Free Gas CO2 Concentration";
            zoneParmAtrb[32, 1] = "none";
            zoneParmAtrb[32, 2] = "molf";
            zoneParmAtrb[32, 3] = "fraction";
            zoneParmAtrb[32, 4] = "F5";
            zoneParmAtrb[32, 5] = "molf";
            zoneParmAtrb[32, 6] = "fraction";
            zoneParmAtrb[32, 7] = "F5";
            zoneParmAtrb[33, 0] = "Adsorbed Gas Methane Concentration";
            zoneParmAtrb[33, 1] = "none";
            zoneParmAtrb[33, 2] = "molf";
            zoneParmAtrb[33, 3] = "fraction";
            zoneParmAtrb[33, 4] = "F5";
            zoneParmAtrb[33, 5] = "molf";
            zoneParmAtrb[33, 6] = "fraction";
            zoneParmAtrb[33, 7] = "F5";
            zoneParmAtrb[34, 0] = "Adsorbed Gas Ethane Concentration";
            zoneParmAtrb[34, 1] = "none";
            zoneParmAtrb[34, 2] = "molf";
            zoneParmAtrb[34, 3] = "fraction";
            zoneParmAtrb[34, 4] = "F5";
            zoneParmAtrb[34, 5] = "molf";
            zoneParmAtrb[34, 6] = "fraction";
            zoneParmAtrb[34, 7] = "F5";
            zoneParmAtrb[35, 0] = "Adsorbed Gas Propane Concentration";
            zoneParmAtrb[35, 1] = "none";
            zoneParmAtrb[35, 2] = "molf";
            zoneParmAtrb[35, 3] = "fraction";
            zoneParmAtrb[35, 4] = "F5";
            zoneParmAtrb[35, 5] = "molf";
            zoneParmAtrb[35, 6] = "fraction";
            zoneParmAtrb[35, 7] = "F5";
            zoneParmAtrb[36, 0] = "Adsorbed Gas N2 Concentration";
            zoneParmAtrb[36, 1] = "none";
            zoneParmAtrb[36, 2] = "molf";
            zoneParmAtrb[36, 3] = "fraction";
            zoneParmAtrb[36, 4] = "F5";
            zoneParmAtrb[36, 5] = "molf";
            zoneParmAtrb[36, 6] = "fraction";
            zoneParmAtrb[36, 7] = "F5";
            zoneParmAtrb[37, 0] = "Adsorbed Gas CO2 Concentration";
            zoneParmAtrb[37, 1] = "none";
            zoneParmAtrb[37, 2] = "molf";
            zoneParmAtrb[37, 3] = "fraction";
            zoneParmAtrb[37, 4] = "F5";
            zoneParmAtrb[37, 5] = "molf";
            zoneParmAtrb[37, 6] = "fraction";
            zoneParmAtrb[37, 7] = "F5";
            zoneParmAtrb[38, 0] = "Total Gas Methane Concentration";
            zoneParmAtrb[38, 1] = "none";
            zoneParmAtrb[38, 2] = "molf";
            zoneParmAtrb[38, 3] = "fraction";
            zoneParmAtrb[38, 4] = "F5";
            zoneParmAtrb[38, 5] = "molf";
            zoneParmAtrb[38, 6] = "fraction";
            zoneParmAtrb[38, 7] = "F5";
            zoneParmAtrb[39, 0] = "Total Gas Ethane Concentration";
            zoneParmAtrb[39, 1] = "none";
            zoneParmAtrb[39, 2] = "molf";
            zoneParmAtrb[39, 3] = "fraction";
            zoneParmAtrb[39, 4] = "F5";
            zoneParmAtrb[39, 5] = "molf";
            zoneParmAtrb[39, 6] = "fraction";
            zoneParmAtrb[39, 7] = "F5";
            zoneParmAtrb[40, 0] = "Total Gas Propane Concentration";
            zoneParmAtrb[40, 1] = "none";
            zoneParmAtrb[40, 2] = "molf";
            zoneParmAtrb[40, 3] = "fraction";
            zoneParmAtrb[40, 4] = "F5";
            zoneParmAtrb[40, 5] = "molf";
            zoneParmAtrb[40, 6] = "fraction";
            zoneParmAtrb[40, 7] = "F5";
            zoneParmAtrb[41, 0] = "Total Gas N2 Concentration";
            zoneParmAtrb[41, 1] = "none";
            zoneParmAtrb[41, 2] = "molf";
            zoneParmAtrb[41, 3] = "fraction";
            zoneParmAtrb[41, 4] = "F5";
            zoneParmAtrb[41, 5] = "molf";
            zoneParmAtrb[41, 6] = "fraction";
            zoneParmAtrb[41, 7] = "F5";
            zoneParmAtrb[42, 0] = "Total Gas CO2 Concentration";
            zoneParmAtrb[42, 1] = "none";
            zoneParmAtrb[42, 2] = "molf";
            zoneParmAtrb[42, 3] = "fraction";
            zoneParmAtrb[42, 4] = "F5";
            zoneParmAtrb[42, 5] = "molf";
            zoneParmAtrb[42, 6] = "fraction";
            zoneParmAtrb[42, 7] = "F5";
            // Rows 43 to 46 give capacity per mass ("cm3/g" or "scf/ton"), while rows 47 to 52
            // repeat the idea per volume; both groups use four metric-style decimals.
            zoneParmAtrb[43, 0] = "Free Gas Storage Capacity";
            zoneParmAtrb[43, 1] = "none";
            zoneParmAtrb[43, 2] = "cm3/g";
            zoneParmAtrb[43, 3] = "cm3/g";
            zoneParmAtrb[43, 4] = "F4";
            zoneParmAtrb[43, 5] = "scf/ton";
            zoneParmAtrb[43, 6] = "scf/ton";
            zoneParmAtrb[43, 7] = "F3";
            zoneParmAtrb[44, 0] = "Adsorbed Gas Storage Capacity";
            zoneParmAtrb[44, 1] = "none";
            zoneParmAtrb[44, 2] = "cm3/g";
            zoneParmAtrb[44, 3] = "cm3/g";
            zoneParmAtrb[44, 4] = "F4";
            zoneParmAtrb[44, 5] = "scf/ton";
            zoneParmAtrb[44, 6] = "scf/ton";
            zoneParmAtrb[44, 7] = "F3";
            zoneParmAtrb[45, 0] = "Dissolved-in-Water Gas Storage Capacity";
            zoneParmAtrb[45, 1] = "none";
            zoneParmAtrb[45, 2] = "cm3/g";
            zoneParmAtrb[45, 3] = "cm3/g";
            zoneParmAtrb[45, 4] = "F4";
            zoneParmAtrb[45, 5] = "scf/ton";
            zoneParmAtrb[45, 6] = "scf/ton";
            zoneParmAtrb[45, 7] = "F3";
            zoneParmAtrb[46, 0] = "Total Gas Storage Capacity";
            zoneParmAtrb[46, 1] = "none";
            zoneParmAtrb[46, 2] = "cm3/g";
            zoneParmAtrb[46, 3] = "cm3/g";
            zoneParmAtrb[46, 4] = "F4";
            zoneParmAtrb[46, 5] = "scf/ton";
            zoneParmAtrb[46, 6] = "scf/ton";
            zoneParmAtrb[46, 7] = "F3";
            // Volumetric capacities use differing labels on the foot-style side: column 5 reads
            // "Mscf/acre-ft" and column 6 reads "Mft3/acre*ft" for the same row.
            zoneParmAtrb[47, 0] = "Vol. Free Gas Storage Capacity";
            zoneParmAtrb[47, 1] = "none";
            zoneParmAtrb[47, 2] = "m3/m3";
            zoneParmAtrb[47, 3] = "m3/m3";
            zoneParmAtrb[47, 4] = "F4";
            zoneParmAtrb[47, 5] = "Mscf/acre-ft";
            zoneParmAtrb[47, 6] = "Mft3/acre*ft";
            zoneParmAtrb[47, 7] = "F3";
            zoneParmAtrb[48, 0] = "Vol. Adsorbed Gas Storage Capacity";
            zoneParmAtrb[48, 1] = "none";
            zoneParmAtrb[48, 2] = "m3/m3";
            zoneParmAtrb[48, 3] = "m3/m3";
            zoneParmAtrb[48, 4] = "F4";
            zoneParmAtrb[48, 5] = "Mscf/acre-ft";
            zoneParmAtrb[48, 6] = "Mft3/acre*ft";
            zoneParmAtrb[48, 7] = "F3";
            zoneParmAtrb[49, 0] = "Vol. Dissolved-in-Water Gas Storage Capacity";
            zoneParmAtrb[49, 1] = "none";
            zoneParmAtrb[49, 2] = "m3/m3";
            zoneParmAtrb[49, 3] = "m3/m3";
            zoneParmAtrb[49, 4] = "F4";
            zoneParmAtrb[49, 5] = "Mscf/acre-ft";
            zoneParmAtrb[49, 6] = "Mft3/acre*ft";
            zoneParmAtrb[49, 7] = "F3";
            zoneParmAtrb[50, 0] = "Vol. Total Gas Storage Capacity";
            zoneParmAtrb[50, 1] = "none";
            zoneParmAtrb[50, 2] = "m3/m3";
            zoneParmAtrb[50, 3] = "m3/m3";
            zoneParmAtrb[50, 4] = "F4";
            zoneParmAtrb[50, 5] = "Mscf/acre-ft";
            zoneParmAtrb[50, 6] = "Mft3/acre*ft";
            zoneParmAtrb[50, 7] = "F3";
            zoneParmAtrb[51, 0] = "Vol. Free Oil Storage Capacity";
            zoneParmAtrb[51, 1] = "none";
            zoneParmAtrb[51, 2] = "m3/m3";
            zoneParmAtrb[51, 3] = "m3/m3";
            zoneParmAtrb[51, 4] = "F5";
            zoneParmAtrb[51, 5] = "STB/acre-ft";
            zoneParmAtrb[51, 6] = "bbl/acre*ft";
            zoneParmAtrb[51, 7] = "F5";
            // This name appears again at row 90 with identical units and formats, so a search of
            // SumParmList by name returns row 52 first; only the position tells the two rows
            // apart.
            zoneParmAtrb[52, 0] = "Vol. Water Storage Capacity";
            zoneParmAtrb[52, 1] = "none";
            zoneParmAtrb[52, 2] = "m3/m3";
            zoneParmAtrb[52, 3] = "m3/m3";
            zoneParmAtrb[52, 4] = "F5";
            zoneParmAtrb[52, 5] = "STB/acre-ft";
            zoneParmAtrb[52, 6] = "bbl/acre*ft";
            zoneParmAtrb[52, 7] = "F5";
            // Area is the only row in "km2" and "acres"; column 6 uses the singular "acre", and
            // both sides format with four decimals.
            zoneParmAtrb[53, 0] = "Area";
            zoneParmAtrb[53, 1] = "none";
            zoneParmAtrb[53, 2] = "km2";
            zoneParmAtrb[53, 3] = "km2";
            zoneParmAtrb[53, 4] = "F4";
            zoneParmAtrb[53, 5] = "acres";
            zoneParmAtrb[53, 6] = "acre";
            zoneParmAtrb[53, 7] = "F4";
            // In-place volumes from here to row 61 are tagged "tot" (row 59, a porosity, is
            // "none"); gas rows use "hm3" against "Bscf" or "Bft3", and oil and water rows 60 and
            // 61 use "MMSTB" or "MMbbl".
            zoneParmAtrb[54, 0] = "Free Gas-in-Place";
            zoneParmAtrb[54, 1] = "tot";
            zoneParmAtrb[54, 2] = "hm3";
            zoneParmAtrb[54, 3] = "hm3";
            zoneParmAtrb[54, 4] = "F3";
            zoneParmAtrb[54, 5] = "Bscf";
            zoneParmAtrb[54, 6] = "Bft3";
            zoneParmAtrb[54, 7] = "F3";
            zoneParmAtrb[55, 0] = "Adsorbed Gas-in-Place";
            zoneParmAtrb[55, 1] = "tot";
            zoneParmAtrb[55, 2] = "hm3";
            zoneParmAtrb[55, 3] = "hm3";
            zoneParmAtrb[55, 4] = "F3";
            zoneParmAtrb[55, 5] = "Bscf";
            zoneParmAtrb[55, 6] = "Bft3";
            zoneParmAtrb[55, 7] = "F3";
            zoneParmAtrb[56, 0] = "Dissolved-in-Water Gas-in-Place";
            zoneParmAtrb[56, 1] = "tot";
            zoneParmAtrb[56, 2] = "hm3";
            zoneParmAtrb[56, 3] = "hm3";
            zoneParmAtrb[56, 4] = "F3";
            zoneParmAtrb[56, 5] = "Bscf";
            zoneParmAtrb[56, 6] = "Bft3";
            zoneParmAtrb[56, 7] = "F3";
            zoneParmAtrb[57, 0] = "Total Gas-in-Place";
            zoneParmAtrb[57, 1] = "tot";
            zoneParmAtrb[57, 2] = "hm3";
            zoneParmAtrb[57, 3] = "hm3";
            zoneParmAtrb[57, 4] = "F3";
            zoneParmAtrb[57, 5] = "Bscf";
            zoneParmAtrb[57, 6] = "Bft3";
            zoneParmAtrb[57, 7] = "F3";
            zoneParmAtrb[58, 0] = "Hydrocarbon Pore Volume-Thickness";
            zoneParmAtrb[58, 1] = "tot";
            zoneParmAtrb[58, 2] = "m";
            zoneParmAtrb[58, 3] = "m";
            zoneParmAtrb[58, 4] = "F5";
            zoneParmAtrb[58, 5] = "ft";
            zoneParmAtrb[58, 6] = "ft";
            zoneParmAtrb[58, 7] = "F5";
            zoneParmAtrb[59, 0] = "Average Gas-Filled Porosity";
            zoneParmAtrb[59, 1] = "none";
            zoneParmAtrb[59, 2] = "vol frac";
            zoneParmAtrb[59, 3] = "fraction";
            zoneParmAtrb[59, 4] = "F5";
            zoneParmAtrb[59, 5] = "vol frac";
            zoneParmAtrb[59, 6] = "fraction";
            zoneParmAtrb[59, 7] = "F5";
            zoneParmAtrb[60, 0] = "Free Oil-in-Place";
            zoneParmAtrb[60, 1] = "tot";
            zoneParmAtrb[60, 2] = "hm3";
            zoneParmAtrb[60, 3] = "hm3";
            zoneParmAtrb[60, 4] = "F3";
            zoneParmAtrb[60, 5] = "MMSTB";
            zoneParmAtrb[60, 6] = "MMbbl";
            zoneParmAtrb[60, 7] = "F3";
            zoneParmAtrb[61, 0] = "Water-in-Place";
            zoneParmAtrb[61, 1] = "tot";
            zoneParmAtrb[61, 2] = "hm3";
            zoneParmAtrb[61, 3] = "hm3";
            zoneParmAtrb[61, 4] = "F5";
            zoneParmAtrb[61, 5] = "MMSTB";
            zoneParmAtrb[61, 6] = "MMbbl";
            zoneParmAtrb[61, 7] = "F5";
            // TOC is the only weight-based fraction ("wt frac"); the next row, TOCv, is labelled
            // "vol frac" like the porosity rows.
            zoneParmAtrb[62, 0] = "Average TOC";
            zoneParmAtrb[62, 1] = "none";
            zoneParmAtrb[62, 2] = "wt frac";
            zoneParmAtrb[62, 3] = "fraction";
            zoneParmAtrb[62, 4] = "F5";
            zoneParmAtrb[62, 5] = "wt frac";
            zoneParmAtrb[62, 6] = "fraction";
            zoneParmAtrb[62, 7] = "F5";
            zoneParmAtrb[63, 0] = "Average TOCv";
            zoneParmAtrb[63, 1] = "none";
            zoneParmAtrb[63, 2] = "vol frac";
            zoneParmAtrb[63, 3] = "fraction";
            zoneParmAtrb[63, 4] = "F5";
            zoneParmAtrb[63, 5] = "vol frac";
            zoneParmAtrb[63, 6] = "fraction";
            zoneParmAtrb[63, 7] = "F5";
            zoneParmAtrb[64, 0] = "TOC Bulk Density";
            zoneParmAtrb[64, 1] = "none";
            zoneParmAtrb[64, 2] = "g/cm3";
            zoneParmAtrb[64, 3] = "g/cm3";
            zoneParmAtrb[64, 4] = "F4";
            zoneParmAtrb[64, 5] = "g/cm3";
            zoneParmAtrb[64, 6] = "g/cm3";
            zoneParmAtrb[64, 7] = "F4";
            zoneParmAtrb[65, 0] = "Average Bulk Density";
            zoneParmAtrb[65, 1] = "none";
            zoneParmAtrb[65, 2] = "g/cm3";
            zoneParmAtrb[65, 3] = "g/cm3";
            zoneParmAtrb[65, 4] = "F4";
            zoneParmAtrb[65, 5] = "g/cm3";
            zoneParmAtrb[65, 6] = "g/cm3";
            zoneParmAtrb[65, 7] = "F4";
            zoneParmAtrb[66, 0] = "Average Clay Content";
            zoneParmAtrb[66, 1] = "none";
            zoneParmAtrb[66, 2] = "vol frac";
            zoneParmAtrb[66, 3] = "fraction";
            zoneParmAtrb[66, 4] = "F5";
            zoneParmAtrb[66, 5] = "vol frac";
            zoneParmAtrb[66, 6] = "fraction";
            zoneParmAtrb[66, 7] = "F5";
            zoneParmAtrb[67, 0] = "Average Porosity";
            zoneParmAtrb[67, 1] = "none";
            zoneParmAtrb[67, 2] = "vol frac";
            zoneParmAtrb[67, 3] = "fraction";
            zoneParmAtrb[67, 4] = "F5";
            zoneParmAtrb[67, 5] = "vol frac";
            zoneParmAtrb[67, 6] = "fraction";
            zoneParmAtrb[67, 7] = "F5";
            zoneParmAtrb[68, 0] = "Average Input Gas Saturation";
            zoneParmAtrb[68, 1] = "none";
            zoneParmAtrb[68, 2] = "vol frac";
            zoneParmAtrb[68, 3] = "fraction";
            zoneParmAtrb[68, 4] = "F5";
            zoneParmAtrb[68, 5] = "vol frac";
            zoneParmAtrb[68, 6] = "fraction";
            zoneParmAtrb[68, 7] = "F5";
            zoneParmAtrb[69, 0] = "Average Water Saturation";
            zoneParmAtrb[69, 1] = "none";
            zoneParmAtrb[69, 2] = "vol frac";
            zoneParmAtrb[69, 3] = "fraction";
            zoneParmAtrb[69, 4] = "F5";
            zoneParmAtrb[69, 5] = "vol frac";
            zoneParmAtrb[69, 6] = "fraction";
            zoneParmAtrb[69, 7] = "F5";
            zoneParmAtrb[70, 0] = "Average Corrected Gas Saturation";
            zoneParmAtrb[70, 1] = "none";
            zoneParmAtrb[70, 2] = "vol frac";
            zoneParmAtrb[70, 3] = "fraction";
            zoneParmAtrb[70, 4] = "F5";
            zoneParmAtrb[70, 5] = "vol frac";
            zoneParmAtrb[70, 6] = "fraction";
            zoneParmAtrb[70, 7] = "F5";
            zoneParmAtrb[71, 0] = "Average Adsorbed Gas Saturation";
            zoneParmAtrb[71, 1] = "none";
            zoneParmAtrb[71, 2] = "vol frac";
            zoneParmAtrb[71, 3] = "fraction";
            zoneParmAtrb[71, 4] = "F5";
            zoneParmAtrb[71, 5] = "vol frac";
            zoneParmAtrb[71, 6] = "fraction";
            zoneParmAtrb[71, 7] = "F5";
            zoneParmAtrb[72, 0] = "Total Saturation";
            zoneParmAtrb[72, 1] = "none";
            zoneParmAtrb[72, 2] = "vol frac";
            zoneParmAtrb[72, 3] = "fraction";
            zoneParmAtrb[72, 4] = "F5";
            zoneParmAtrb[72, 5] = "vol frac";
            zoneParmAtrb[72, 6] = "fraction";
            zoneParmAtrb[72, 7] = "F5";
            zoneParmAtrb[73, 0] = "Average Pressure";
            zoneParmAtrb[73, 1] = "none";
            zoneParmAtrb[73, 2] = "kPaa";
            zoneParmAtrb[73, 3] = "kpaa";
            zoneParmAtrb[73, 4] = "F3";
            zoneParmAtrb[73, 5] = "psia";
            zoneParmAtrb[73, 6] = "psia";
            zoneParmAtrb[73, 7] = "F3";
            // Temperature is the one row whose labels are degree scales, "Deg C" and "C" against
            // "Deg F" and "F", each with three decimals.
            zoneParmAtrb[74, 0] = "Average Temperature";
            zoneParmAtrb[74, 1] = "none";
            zoneParmAtrb[74, 2] = "Deg C";
            zoneParmAtrb[74, 3] = "C";
            zoneParmAtrb[74, 4] = "F3";
            zoneParmAtrb[74, 5] = "Deg F";
            zoneParmAtrb[74, 6] = "F";
            zoneParmAtrb[74, 7] = "F3";
            zoneParmAtrb[75, 0] = "Override Ads Gas Gravity";
            zoneParmAtrb[75, 1] = "none";
            zoneParmAtrb[75, 2] = "-";
            zoneParmAtrb[75, 3] = "fraction";
            zoneParmAtrb[75, 4] = "F5";
            zoneParmAtrb[75, 5] = "-";
            zoneParmAtrb[75, 6] = "fraction";
            zoneParmAtrb[75, 7] = "F5";
            zoneParmAtrb[76, 0] = "Free Gas Gravity";
            zoneParmAtrb[76, 1] = "none";
            zoneParmAtrb[76, 2] = "-";
            zoneParmAtrb[76, 3] = "fraction";
            zoneParmAtrb[76, 4] = "F5";
            zoneParmAtrb[76, 5] = "-";
            zoneParmAtrb[76, 6] = "fraction";
            zoneParmAtrb[76, 7] = "F5";
            // Rows 75 to 79 are dimensionless: columns 2 and 5 hold "-" while columns 3 and 6 hold
            // "fraction".
            zoneParmAtrb[77, 0] = "Free Gas H2S Conc";
            zoneParmAtrb[77, 1] = "none";
            zoneParmAtrb[77, 2] = "-";
            zoneParmAtrb[77, 3] = "fraction";
            zoneParmAtrb[77, 4] = "F5";
            zoneParmAtrb[77, 5] = "-";
            zoneParmAtrb[77, 6] = "fraction";
            zoneParmAtrb[77, 7] = "F5";
            // "Free Gas CO2 Conc" here and "Free Gas CO2 Concentration" at row 32 are different
            // strings, so an exact name match picks one row or the other, never both.
            zoneParmAtrb[78, 0] = "Free Gas CO2 Conc";
            zoneParmAtrb[78, 1] = "none";
            zoneParmAtrb[78, 2] = "-";
            zoneParmAtrb[78, 3] = "fraction";
            zoneParmAtrb[78, 4] = "F5";
            zoneParmAtrb[78, 5] = "-";
            zoneParmAtrb[78, 6] = "fraction";
            zoneParmAtrb[78, 7] = "F5";
            zoneParmAtrb[79, 0] = "Free Gas N2 Conc";
            zoneParmAtrb[79, 1] = "none";
            zoneParmAtrb[79, 2] = "-";
            zoneParmAtrb[79, 3] = "fraction";
            zoneParmAtrb[79, 4] = "F5";
            zoneParmAtrb[79, 5] = "-";
            zoneParmAtrb[79, 6] = "fraction";
            zoneParmAtrb[79, 7] = "F5";
            // Condensate gravity switches unit families between sides, "g/cm3" against "API" or
            // "api", and also drops from five decimals to three, so 0.78912 prints "0.78912" while
            // 47.8912 prints "47.891".
            zoneParmAtrb[80, 0] = "Condensate Gravity";
            zoneParmAtrb[80, 1] = "none";
            zoneParmAtrb[80, 2] = "g/cm3";
            zoneParmAtrb[80, 3] = "g/cm3";
            zoneParmAtrb[80, 4] = "F5";
            zoneParmAtrb[80, 5] = "API";
            zoneParmAtrb[80, 6] = "api";
            zoneParmAtrb[80, 7] = "F3";
            zoneParmAtrb[81, 0] = "Liquid Loading";
            zoneParmAtrb[81, 1] = "none";
            zoneParmAtrb[81, 2] = "m3/m3";
            zoneParmAtrb[81, 3] = "m3/m3";
            zoneParmAtrb[81, 4] = "F5";
            zoneParmAtrb[81, 5] = "STB/MMscf";
            zoneParmAtrb[81, 6] = "bbl/MMft3";
            zoneParmAtrb[81, 7] = "F3";
            zoneParmAtrb[82, 0] = "Average Gas FVF";
            zoneParmAtrb[82, 1] = "none";
            zoneParmAtrb[82, 2] = "vol frac";
            zoneParmAtrb[82, 3] = "fraction";
            zoneParmAtrb[82, 4] = "F6";
            zoneParmAtrb[82, 5] = "vol frac";
            zoneParmAtrb[82, 6] = "fraction";
            zoneParmAtrb[82, 7] = "F6";
            // Density rows 83 and 84 write "g/cc" in column 2 but "g/cm3" in columns 3, 5 and 6,
            // so within the same row the metric-style labels disagree in spelling.
            zoneParmAtrb[83, 0] = "Average Gas Density";
            zoneParmAtrb[83, 1] = "none";
            zoneParmAtrb[83, 2] = "g/cc";
            zoneParmAtrb[83, 3] = "g/cm3";
            zoneParmAtrb[83, 4] = "F5";
            zoneParmAtrb[83, 5] = "g/cm3";
            zoneParmAtrb[83, 6] = "g/cm3";
            zoneParmAtrb[83, 7] = "F5";
            zoneParmAtrb[84, 0] = "Adsorbed Gas Density";
            zoneParmAtrb[84, 1] = "none";
            zoneParmAtrb[84, 2] = "g/cc";
            zoneParmAtrb[84, 3] = "g/cm3";
            zoneParmAtrb[84, 4] = "F5";
            zoneParmAtrb[84, 5] = "g/cm3";
            zoneParmAtrb[84, 6] = "g/cm3";
            zoneParmAtrb[84, 7] = "F5";
            // Salinity is the only row formatted with "F0", which prints no decimals, so 35000.6
            // shows as "35001".
            zoneParmAtrb[85, 0] = "Water Salinity";
            zoneParmAtrb[85, 1] = "none";
            zoneParmAtrb[85, 2] = "ppm";
            zoneParmAtrb[85, 3] = "ppm";
            zoneParmAtrb[85, 4] = "F0";
            zoneParmAtrb[85, 5] = "ppm";
            zoneParmAtrb[85, 6] = "ppm";
            zoneParmAtrb[85, 7] = "F0";
            zoneParmAtrb[86, 0] = "Average Water FVF";
            zoneParmAtrb[86, 1] = "none";
            zoneParmAtrb[86, 2] = "vol frac";
            zoneParmAtrb[86, 3] = "fraction";
            zoneParmAtrb[86, 4] = "F4";
            zoneParmAtrb[86, 5] = "vol frac";
            zoneParmAtrb[86, 6] = "fraction";
            zoneParmAtrb[86, 7] = "F4";
            zoneParmAtrb[87, 0] = "Average Water Sol. Gas-Water Ratio";
            zoneParmAtrb[87, 1] = "none";
            zoneParmAtrb[87, 2] = "m3/m3";
            zoneParmAtrb[87, 3] = "m3/m3";
            zoneParmAtrb[87, 4] = "F3";
            zoneParmAtrb[87, 5] = "scf/STB";
            zoneParmAtrb[87, 6] = "ft3/bbl";
            zoneParmAtrb[87, 7] = "F3";
            zoneParmAtrb[88, 0] = "Vol. Oil Storage Capacity";
            zoneParmAtrb[88, 1] = "none";
            zoneParmAtrb[88, 2] = "m3/m3";
            zoneParmAtrb[88, 3] = "m3/m3";
            zoneParmAtrb[88, 4] = "F5";
            zoneParmAtrb[88, 5] = "STB/acre-ft";
            zoneParmAtrb[88, 6] = "bbl/acre*ft";
            zoneParmAtrb[88, 7] = "F5";
            zoneParmAtrb[89, 0] = "Vol. Dissolved-in-Oil Gas Storage Capacity";
            zoneParmAtrb[89, 1] = "none";
            zoneParmAtrb[89, 2] = "m3/m3";
            zoneParmAtrb[89, 3] = "m3/m3";
            zoneParmAtrb[89, 4] = "F5";
            zoneParmAtrb[89, 5] = "Mscf/acre-ft";
            zoneParmAtrb[89, 6] = "Mft3/acre*ft";
            zoneParmAtrb[89, 7] = "F5";
            // Same name and attributes as row 52; code that keys by name rather than index cannot
            // tell these two apart.
            zoneParmAtrb[90, 0] = "Vol. Water Storage Capacity";
            zoneParmAtrb[90, 1] = "none";
            zoneParmAtrb[90, 2] = "m3/m3";
            zoneParmAtrb[90, 3] = "m3/m3";
            zoneParmAtrb[90, 4] = "F5";
            zoneParmAtrb[90, 5] = "STB/acre-ft";
            zoneParmAtrb[90, 6] = "bbl/acre*ft";
            zoneParmAtrb[90, 7] = "F5";
            zoneParmAtrb[91, 0] = "Oil-in-Place";
            zoneParmAtrb[91, 1] = "tot";
            zoneParmAtrb[91, 2] = "hm3";
            zoneParmAtrb[91, 3] = "hm3";
            zoneParmAtrb[91, 4] = "F5";
            zoneParmAtrb[91, 5] = "MMSTB";
            zoneParmAtrb[91, 6] = "MMbbl";
            zoneParmAtrb[91, 7] = "F5";
            zoneParmAtrb[92, 0] = "Dissolved-in-Oil Gas-in-Place";
            zoneParmAtrb[92, 1] = "tot";
            zoneParmAtrb[92, 2] = "hm3";
            zoneParmAtrb[92, 3] = "hm3";
            zoneParmAtrb[92, 4] = "F5";
            zoneParmAtrb[92, 5] = "Bscf";
            zoneParmAtrb[92, 6] = "Bft3";
            zoneParmAtrb[92, 7] = "F5";
            zoneParmAtrb[93, 0] = "Average Oil Saturation";
            zoneParmAtrb[93, 1] = "none";
            zoneParmAtrb[93, 2] = "vol frac";
            zoneParmAtrb[93, 3] = "fraction";
            zoneParmAtrb[93, 4] = "F5";
            zoneParmAtrb[93, 5] = "vol frac";
            zoneParmAtrb[93, 6] = "fraction";
            zoneParmAtrb[93, 7] = "F5";
            // Unlike row 80, this row uses lowercase "api" in both foot-style label columns and
            // keeps five decimals on both sides.
            zoneParmAtrb[94, 0] = "Oil Gravity";
            zoneParmAtrb[94, 1] = "none";
            zoneParmAtrb[94, 2] = "g/cm3";
            zoneParmAtrb[94, 3] = "g/cm3";
            zoneParmAtrb[94, 4] = "F5";
            zoneParmAtrb[94, 5] = "api";
            zoneParmAtrb[94, 6] = "api";
            zoneParmAtrb[94, 7] = "F5";
            zoneParmAtrb[95, 0] = "Separator Gas Gravity";
            zoneParmAtrb[95, 1] = "none";
            zoneParmAtrb[95, 2] = "-";
            zoneParmAtrb[95, 3] = "fraction";
            zoneParmAtrb[95, 4] = "F5";
            zoneParmAtrb[95, 5] = "-";
            zoneParmAtrb[95, 6] = "fraction";
            zoneParmAtrb[95, 7] = "F5";
            zoneParmAtrb[96, 0] = "Average Oil FVF";
            zoneParmAtrb[96, 1] = "none";
            zoneParmAtrb[96, 2] = "vol frac";
            zoneParmAtrb[96, 3] = "fraction";
            zoneParmAtrb[96, 4] = "F4";
            zoneParmAtrb[96, 5] = "vol frac";
            zoneParmAtrb[96, 6] = "fraction";
            zoneParmAtrb[96, 7] = "F4";
            zoneParmAtrb[97, 0] = "Average Oil Density";
            zoneParmAtrb[97, 1] = "none";
            zoneParmAtrb[97, 2] = "g/cm3";
            zoneParmAtrb[97, 3] = "g/cm3";
            zoneParmAtrb[97, 4] = "F4";
            zoneParmAtrb[97, 5] = "g/cm3";
            zoneParmAtrb[97, 6] = "g/cm3";
            zoneParmAtrb[97, 7] = "F4";
            zoneParmAtrb[98, 0] = "Average Oil Sat Pressure";
            zoneParmAtrb[98, 1] = "none";
            zoneParmAtrb[98, 2] = "kPaa";
            zoneParmAtrb[98, 3] = "kpaa";
            zoneParmAtrb[98, 4] = "F3";
            zoneParmAtrb[98, 5] = "psia";
            zoneParmAtrb[98, 6] = "psia";
            zoneParmAtrb[98, 7] = "F3";
            // Rows 99 and 100 are the only ones whose foot-style format is "F2" while the
            // metric-style is "F3", so a ratio of 512.345 prints "512.345" on one side and
            // "512.35" on the other.
            zoneParmAtrb[99, 0] = "Input Oil Sol Gas-Oil Ratio";
            zoneParmAtrb[99, 1] = "none";
            zoneParmAtrb[99, 2] = "m3/m3";
            zoneParmAtrb[99, 3] = "m3/m3";
            zoneParmAtrb[99, 4] = "F3";
            zoneParmAtrb[99, 5] = "scf/STB";
            zoneParmAtrb[99, 6] = "ft3/bbl";
            zoneParmAtrb[99, 7] = "F2";
            zoneParmAtrb[100, 0] = "Saturated Oil Sol Gas-Oil Ratio";
            zoneParmAtrb[100, 1] = "none";
            zoneParmAtrb[100, 2] = "m3/m3";
            zoneParmAtrb[100, 3] = "m3/m3";
            zoneParmAtrb[100, 4] = "F3";
            zoneParmAtrb[100, 5] = "scf/STB";
            zoneParmAtrb[100, 6] = "ft3/bbl";
            zoneParmAtrb[100, 7] = "F2";
            zoneParmAtrb[101, 0] = "Average Oil-Filled Porosity";
            zoneParmAtrb[101, 1] = "none";
            zoneParmAtrb[101, 2] = "vol frac";
            zoneParmAtrb[101, 3] = "fraction";
            zoneParmAtrb[101, 4] = "F5";
            zoneParmAtrb[101, 5] = "vol frac";
            zoneParmAtrb[101, 6] = "fraction";
            zoneParmAtrb[101, 7] = "F5";
            // From here through row 119 the rows come in Minimum and Maximum pairs, each tagged
            // "none", followed by matching Average rows 120 to 126.
            zoneParmAtrb[102, 0] = "Minimum Calcite Content";
            zoneParmAtrb[102, 1] = "none";
            zoneParmAtrb[102, 2] = "vol frac";
            zoneParmAtrb[102, 3] = "fraction";
            zoneParmAtrb[102, 4] = "F5";
            zoneParmAtrb[102, 5] = "vol frac";
            zoneParmAtrb[102, 6] = "fraction";
            zoneParmAtrb[102, 7] = "F5";
            zoneParmAtrb[103, 0] = "Maximum Calcite Content";
            zoneParmAtrb[103, 1] = "none";
            zoneParmAtrb[103, 2] = "vol frac";
            zoneParmAtrb[103, 3] = "fraction";
            zoneParmAtrb[103, 4] = "F5";
            zoneParmAtrb[103, 5] = "vol frac";
            zoneParmAtrb[103, 6] = "fraction";
            zoneParmAtrb[103, 7] = "F5";
            zoneParmAtrb[104, 0] = "Minimum Quartz Content";
            zoneParmAtrb[104, 1] = "none";
            zoneParmAtrb[104, 2] = "vol frac";
            zoneParmAtrb[104, 3] = "fraction";
            zoneParmAtrb[104, 4] = "F5";
            zoneParmAtrb[104, 5] = "vol frac";
            zoneParmAtrb[104, 6] = "fraction";
            zoneParmAtrb[104, 7] = "F5";
            zoneParmAtrb[105, 0] = "Maximum Quartz Content";
            zoneParmAtrb[105, 1] = "none";
            zoneParmAtrb[105, 2] = "vol frac";
            zoneParmAtrb[105, 3] = "fraction";
            zoneParmAtrb[105, 4] = "F5";
            zoneParmAtrb[105, 5] = "vol frac";
            zoneParmAtrb[105, 6] = "fraction";
            zoneParmAtrb[105, 7] = "F5";
            zoneParmAtrb[106, 0] = "Minimum Hydrocarbon-Filled Porosity";
            zoneParmAtrb[106, 1] = "none";
            zoneParmAtrb[106, 2] = "vol frac";
            zoneParmAtrb[106, 3] = "fraction";
            zoneParmAtrb[106, 4] = "F5";
            zoneParmAtrb[106, 5] = "vol frac";
            zoneParmAtrb[106, 6] = "fraction";
            zoneParmAtrb[106, 7] = "F5";
            zoneParmAtrb[107, 0] = "Maximum Hydrocarbon-Filled Porosity";
            zoneParmAtrb[107, 1] = "none";
            zoneParmAtrb[107, 2] = "vol frac";
            zoneParmAtrb[107, 3] = "fraction";
            zoneParmAtrb[107, 4] = "F5";
            zoneParmAtrb[107, 5] = "vol frac";
            zoneParmAtrb[107, 6] = "fraction";
            zoneParmAtrb[107, 7] = "F5";
            zoneParmAtrb[108, 0] = "Minimum Gas-Filled Porosity";
            zoneParmAtrb[108, 1] = "none";
            zoneParmAtrb[108, 2] = "vol frac";
            zoneParmAtrb[108, 3] = "fraction";
            zoneParmAtrb[108, 4] = "F5";
            zoneParmAtrb[108, 5] = "vol frac";
            zoneParmAtrb[108, 6] = "fraction";
            zoneParmAtrb[108, 7] = "F5";
            zoneParmAtrb[109, 0] = "Maximum Gas-Filled Porosity";
            zoneParmAtrb[109, 1] = "none";
            zoneParmAtrb[109, 2] = "vol frac";
            zoneParmAtrb[109, 3] = "fraction";
            zoneParmAtrb[109, 4] = "F5";
            zoneParmAtrb[109, 5] = "vol frac";
            zoneParmAtrb[109, 6] = "fraction";
            zoneParmAtrb[109, 7] = "F5";
            // Gamma ray and resistivity rows keep the same label ("api", "ohmm") on all four unit
            // columns with "F2" on both sides, so they read the same in either unit system.
            zoneParmAtrb[110, 0] = "Minimum Gamma Ray";
            zoneParmAtrb[110, 1] = "none";
            zoneParmAtrb[110, 2] = "api";
            zoneParmAtrb[110, 3] = "api";
            zoneParmAtrb[110, 4] = "F2";
            zoneParmAtrb[110, 5] = "api";
            zoneParmAtrb[110, 6] = "api";
            zoneParmAtrb[110, 7] = "F2";
            zoneParmAtrb[111, 0] = "Maximum Gamma Ray";
            zoneParmAtrb[111, 1] = "none";
            zoneParmAtrb[111, 2] = "api";
            zoneParmAtrb[111, 3] = "api";
            zoneParmAtrb[111, 4] = "F2";
            zoneParmAtrb[111, 5] = "api";
            zoneParmAtrb[111, 6] = "api";
            zoneParmAtrb[111, 7] = "F2";
            zoneParmAtrb[112, 0] = "Minimum Bulk Density";
            zoneParmAtrb[112, 1] = "none";
            zoneParmAtrb[112, 2] = "g/cm3";
            zoneParmAtrb[112, 3] = "g/cm3";
            zoneParmAtrb[112, 4] = "F5";
            zoneParmAtrb[112, 5] = "g/cm3";
            zoneParmAtrb[112, 6] = "g/cm3";
            zoneParmAtrb[112, 7] = "F5";
            zoneParmAtrb[113, 0] = "Maximum Bulk Density";
            zoneParmAtrb[113, 1] = "none";
            zoneParmAtrb[113, 2] = "g/cm3";
            zoneParmAtrb[113, 3] = "g/cm3";
            zoneParmAtrb[113, 4] = "F5";
            zoneParmAtrb[113, 5] = "g/cm3";
            zoneParmAtrb[113, 6] = "g/cm3";
            zoneParmAtrb[113, 7] = "F5";
            zoneParmAtrb[114, 0] = "Minimum Neutron Porosity";
            zoneParmAtrb[114, 1] = "none";
            zoneParmAtrb[114, 2] = "vol frac";
            zoneParmAtrb[114, 3] = "fraction";
            zoneParmAtrb[114, 4] = "F5";
            zoneParmAtrb[114, 5] = "vol frac";
            zoneParmAtrb[114, 6] = "fraction";
            zoneParmAtrb[114, 7] = "F5";
            zoneParmAtrb[115, 0] = "Maximum Neutron Porosity";
            zoneParmAtrb[115, 1] = "none";
            zoneParmAtrb[115, 2] = "vol frac";
            zoneParmAtrb[115, 3] = "fraction";
            zoneParmAtrb[115, 4] = "F5";
            zoneParmAtrb[115, 5] = "vol frac";
            zoneParmAtrb[115, 6] = "fraction";
            zoneParmAtrb[115, 7] = "F5";
            zoneParmAtrb[116, 0] = "Minimum Resistivity";
            zoneParmAtrb[116, 1] = "none";
            zoneParmAtrb[116, 2] = "ohmm";
            zoneParmAtrb[116, 3] = "ohmm";
            zoneParmAtrb[116, 4] = "F2";
            zoneParmAtrb[116, 5] = "ohmm";
            zoneParmAtrb[116, 6] = "ohmm";
            zoneParmAtrb[116, 7] = "F2";
            zoneParmAtrb[117, 0] = "Maximum Resistivity";
            zoneParmAtrb[117, 1] = "none";
            zoneParmAtrb[117, 2] = "ohmm";
            zoneParmAtrb[117, 3] = "ohmm";
            zoneParmAtrb[117, 4] = "F2";
            zoneParmAtrb[117, 5] = "ohmm";
            zoneParmAtrb[117, 6] = "ohmm";
            zoneParmAtrb[117, 7] = "F2";
            zoneParmAtrb[118, 0] = "Minimum H-V Stress Ratio";
            zoneParmAtrb[118, 1] = "none";
            zoneParmAtrb[118, 2] = "fraction";
            zoneParmAtrb[118, 3] = "fraction";
            zoneParmAtrb[118, 4] = "F5";
            zoneParmAtrb[118, 5] = "fraction";
            zoneParmAtrb[118, 6] = "fraction";
            zoneParmAtrb[118, 7] = "F5";
            zoneParmAtrb[119, 0] = "Maximum H-V Stress Ratio";
            zoneParmAtrb[119, 1] = "none";
            zoneParmAtrb[119, 2] = "fraction";
            zoneParmAtrb[119, 3] = "fraction";
            zoneParmAtrb[119, 4] = "F5";
            zoneParmAtrb[119, 5] = "fraction";
            zoneParmAtrb[119, 6] = "fraction";
            zoneParmAtrb[119, 7] = "F5";
            zoneParmAtrb[120, 0] = "Average Calcite Content";
            zoneParmAtrb[120, 1] = "none";
            zoneParmAtrb[120, 2] = "vol frac";
            zoneParmAtrb[120, 3] = "fraction";
            zoneParmAtrb[120, 4] = "F5";
            zoneParmAtrb[120, 5] = "vol frac";
            zoneParmAtrb[120, 6] = "fraction";
            zoneParmAtrb[120, 7] = "F5";
            zoneParmAtrb[121, 0] = "Average Quartz Content";
            zoneParmAtrb[121, 1] = "none";
            zoneParmAtrb[121, 2] = "vol frac";
            zoneParmAtrb[121, 3] = "fraction";
            zoneParmAtrb[121, 4] = "F5";
            zoneParmAtrb[121, 5] = "vol frac";
            zoneParmAtrb[121, 6] = "fraction";
            zoneParmAtrb[121, 7] = "F5";
            zoneParmAtrb[122, 0] = "Average Hydrocarbon-Filled Porosity";
            zoneParmAtrb[122, 1] = "none";
            zoneParmAtrb[122, 2] = "vol frac";
            zoneParmAtrb[122, 3] = "fraction";
            zoneParmAtrb[122, 4] = "F5";
            zoneParmAtrb[122, 5] = "vol frac";
            zoneParmAtrb[122, 6] = "fraction";
            zoneParmAtrb[122, 7] = "F5";
            zoneParmAtrb[123, 0] = "Average Gamma Ray";
            zoneParmAtrb[123, 1] = "none";
            zoneParmAtrb[123, 2] = "api";
            zoneParmAtrb[123, 3] = "api";
            zoneParmAtrb[123, 4] = "F2";
            zoneParmAtrb[123, 5] = "api";
            zoneParmAtrb[123, 6] = "api";
            zoneParmAtrb[123, 7] = "F2";
            zoneParmAtrb[124, 0] = "Average Neutron Porosity";
            zoneParmAtrb[124, 1] = "none";
            zoneParmAtrb[124, 2] = "vol frac";
            zoneParmAtrb[124, 3] = "fraction";
            zoneParmAtrb[124, 4] = "F5";
            zoneParmAtrb[124, 5] = "vol frac";
            zoneParmAtrb[124, 6] = "fraction";
            zoneParmAtrb[124, 7] = "F5";
            zoneParmAtrb[125, 0] = "Average Resistivity";
            zoneParmAtrb[125, 1] = "none";
            zoneParmAtrb[125, 2] = "ohmm";
            zoneParmAtrb[125, 3] = "ohmm";
            zoneParmAtrb[125, 4] = "F2";
            zoneParmAtrb[125, 5] = "ohmm";
            zoneParmAtrb[125, 6] = "ohmm";
            zoneParmAtrb[125, 7] = "F2";
            // Last row, index 126; anything added after it needs the array's first dimension
            // raised to match, or the assignment throws IndexOutOfRangeException.
            zoneParmAtrb[126, 0] = "Average H-V Stress Ratio";
            zoneParmAtrb[126, 1] = "none";
            zoneParmAtrb[126, 2] = "fraction";
            zoneParmAtrb[126, 3] = "fraction";
            zoneParmAtrb[126, 4] = "F5";
            zoneParmAtrb[126, 5] = "fraction";
            zoneParmAtrb[126, 6] = "fraction";
            zoneParmAtrb[126, 7] = "F5";
            // Walks the rows in index order, so the position of each parameter in every Sum list
            // equals its row number in the table; reordering rows therefore renumbers every list
            // at once.
            for (idex = 0; idex < zoneParmAtrb.GetLength(0); idex++)
            {
                // All eight Adds run for each row before moving on, which keeps the lists the same
                // length (127 after construction) and aligned by index.
                this.SumParmList.Add(zoneParmAtrb[idex, 0]);
                this.SumParmTypeList.Add(zoneParmAtrb[idex, 1]);
                this.SumSiUnitList.Add(zoneParmAtrb[idex, 2]);
                this.SumSiUnitCList.Add(zoneParmAtrb[idex, 3]);
                this.SumSiFmtList.Add(zoneParmAtrb[idex, 4]);
                this.SumImUnitList.Add(zoneParmAtrb[idex, 5]);
                this.SumImUnitCList.Add(zoneParmAtrb[idex, 6]);
                this.SumImFmtList.Add(zoneParmAtrb[idex, 7]);
            }
        }
    }
}
