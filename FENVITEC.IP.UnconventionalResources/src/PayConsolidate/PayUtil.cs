/*
 * Builds per-zone pay summary tables from loaded well report files, writes them to a spreadsheet
 * or text file, and saves or loads whole projects. LoadWells reads each chosen file through
 * ExtractPayFile and stores it with AddWell in PayData's index-aligned lists, and UpdateZoneList
 * then rebuilds the zone names. CreateZoneSummary turns the selected wells, zones and parameters
 * into string tables, converting values with SummaryUnits, and WriteZoneSummary writes those
 * tables out, so it must run after CreateZoneSummary. Projects are stored with BinaryFormatter,
 * and ProjectFileBinder limits which types a loaded project file may contain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using SpreadsheetLight;
using FENVITEC.IP.LowPermTools;

namespace FENVITEC.IP.UnconventionalResources.PayConsolidate
{
    // the class, not the namespace FENVITEC.IP.Units
    using Units = FENVITEC.IP.LowPermTools.Units;
    /// <summary>
    /// Holds one helper of each kind for math, unit conversion and dialogs, and acts on the PayData
    /// passed to each method rather than on its own copy.
    /// </summary>
    public class PayUtil
    {
        /// <summary>
        /// Set to the PayData last given to UpdateZoneList, SaveDataBaseFile or ReadDataBaseFile;
        /// the other methods use their data parameter instead.
        /// </summary>
        PayData data;
        MathFns math = new MathFns();
        Units un = new Units();
        ReadForm rf = new ReadForm();

        /// <summary>
        /// Output path used by WriteZoneSummary; an .xlsx extension, in any letter case, selects a
        /// workbook, and anything else selects quoted comma-separated text.
        /// </summary>
        string excelFile = "";
        public string ExcelFile
        {
            get { return excelFile; }
            set { excelFile = value; }
        }

        #region ZoneSummary

        /// <summary>
        /// Writes one block per entry of data.ZoneNames, as a worksheet or as a section of the text
        /// file, and returns true on success or false after showing a warning.
        /// </summary>
        public bool WriteZoneSummary(PayData data)
        {
            // ZoneSummary must hold at least one table. Its size is read here, before the try
            // block, and used for every zone, which holds because CreateZoneSummary builds every
            // table with the same well and parameter counts.
            string[,] U = data.ZoneSummary[0];
            int rows = U.GetLength(0);
            int cols = U.GetLength(1);

            try
            {

                if (Path.GetExtension(ExcelFile).ToLower() == ".xlsx")
                {
                    // write *.xlsx file
                    SLDocument document = new SLDocument();                   
                    
                    // ZoneNames and ZoneSummary are walked by the same index, so they must stay
                    // the same length; the "Total" name added by CreateZoneSummary lines up with
                    // its total table.
                    for (int i = 0; i < data.ZoneNames.Count; i++)
                    {
                        document.AddWorksheet(data.ZoneNames[i]);
                        document.SelectWorksheet(data.ZoneNames[i]);

                        U = data.ZoneSummary[i];

                        for (int r = 0; r < rows; r++)
                        {
                            for (int c = 0; c < cols; c++)
                            {
                                // SpreadsheetLight rows and columns start at 1, so table cell
                                // [0,0] goes to A1.
                                document.SetCellValue(r+1, c+1, U[r, c]);
                            }
                        }
                    }
                    // A new SLDocument starts with a default sheet named Sheet1. It is removed
                    // once the zone sheets exist, so the workbook holds only zone sheets.
                    document.DeleteWorksheet("Sheet1");
                    document.SaveAs(ExcelFile);
                }
                else
                {
                    // write *.csv file
                    StreamWriter file = new StreamWriter(ExcelFile);

                    // Each zone starts with a "Zone" label line. Every cell is followed by a
                    // comma, the last one included, and rows are separated by a blank line.
                    for (int i = 0; i < data.ZoneNames.Count; i++)
                    {
                        file.Write("\"Zone\":,\"" + data.ZoneNames[i] + "\",\n\n");

                        U = data.ZoneSummary[i];

                        for (int r = 0; r < rows; r++)
                        {
                            for (int c = 0; c < cols; c++)
                            {
                                // Quotes every cell and doubles embedded quotes in the CSV way. A
                                // null cell, such as a row of a well not found, is written empty.
                                file.Write("\"" + (U[r, c] ?? "").Trim().Replace("\"", "\"\"") + "\",");
                            }
                            file.Write("\n\n");
                        }
                    }
                    file.Close();
                }
                return true;
            }
            catch (Exception exc)
            {
                // Any failure while writing, such as a locked or unwritable path, ends up here,
                // and the method returns false.
                MessageBox.Show("An error occurred while trying to write the output file: " + exc.Message, IpResources.ApplicationLongName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>
        /// Rebuilds ZoneNames, ZoneSummary and ZoneData from the selected zones, wells and
        /// parameters. Each table has a parameter-name row and a unit row, then one row per
        /// selected well; its columns are count, API/UWI, operator and well, then one per
        /// parameter. For example, 3 wells and 2 parameters give a 5 by 6 table and a 3 by 2 array
        /// of numbers.
        /// </summary>
        public void CreateZoneSummary(PayData data, bool total)
        {
            // All three lists are cleared together so that index i in each always refers to the
            // same zone.
            data.ZoneSummary.Clear();
            data.ZoneNames.Clear();
            data.ZoneData.Clear();

            // summary per zone
            for (int z = 0; z < data.ZoneListSelected.Count; z++)
            {
                data.ZoneNames.Add(data.ZoneListSelected[z].Trim());

                string[,] temp = new string[2 + data.WellListSelected.Count, 4 + data.ParmListSelected.Count];
                // Numeric twin of the table without header rows or name columns, kept in ZoneData
                // for the totals; -999 marks a value that is missing.
                double[,] tempD = new double[data.WellListSelected.Count, data.ParmListSelected.Count];

                temp[0, 0] = "Count";
                temp[0, 1] = "API/UWI";
                temp[0, 2] = "Operator";
                temp[0, 3] = "Well";

                temp[1, 0] = " ";
                temp[1, 1] = " ";
                temp[1, 2] = " ";
                temp[1, 3] = " ";

                for (int w = 0; w < data.WellListSelected.Count; w++)
                {
                    string wellName = data.WellListSelected[w];
                    int wellNameIndex = data.WellNameList.IndexOf(wellName);

                    // A selected well missing from WellNameList leaves its table row null and its
                    // numeric row at zero.
                    if (wellNameIndex != -1)
                    {
                        temp[w + 2, 0] = ((w + 1).ToString()).Trim();
                        temp[w + 2, 1] = ((string)data.WellObjList[wellNameIndex][0]);
                        temp[w + 2, 2] = ((string)data.WellObjList[wellNameIndex][1]);
                        temp[w + 2, 3] = ((string)data.WellObjList[wellNameIndex][2]);

                        string programType = (string)data.WellObjList[wellNameIndex][4];

                        List<string> zoneNames = (List<string>)data.WellObjList[wellNameIndex][6];
                        List<string> wellParm = (List<string>)data.WellObjList[wellNameIndex][7];
                        List<string> wellUnit = (List<string>)data.WellObjList[wellNameIndex][8];
                        // Slots 6 to 9 of a well's record are its zone names, parameter names,
                        // units and value grid, as filled by ExtractPayFile; rows of the grid are
                        // parameters and columns are zones.
                        double[,] wellVal = (double[,])data.WellObjList[wellNameIndex][9];

                        string zoneParm = data.ZoneListSelected[z];

                        // find original zone name
                        int newIndex = data.ZoneListDesired.IndexOf(zoneParm);
                        // The selected name is a user-facing zone name. Its index in
                        // ZoneListDesired picks the name as read from the files in
                        // ZoneListOriginal, so those two lists must stay index-aligned.
                        string origZoneName = data.ZoneListOriginal[newIndex];

                        int zoneIndex = zoneNames.IndexOf(origZoneName);

                        for (int p = 0; p < data.ParmListSelected.Count; p++)
                        {
                            string parm = (data.ParmListSelected[p]).ToString().Trim();

                            int wellParmIndex = wellParm.IndexOf(parm);
                            int sumParmIndex = data.SumParmList.IndexOf(parm);
                            string tempUnit = "";
                            // UnitSys 0 selects the SI unit column for the header and any other
                            // value selects imperial. The unit is looked up for every parameter,
                            // found or not.
                            if (data.UnitSys == 0)
                            {
                                tempUnit = data.SumSiUnitList[sumParmIndex];
                            }
                            else
                            {
                                tempUnit = data.SumImUnitList[sumParmIndex];
                            }

                            // A value is read only when the well reports both this parameter and
                            // this zone; otherwise the cell is blank and -999 is stored.
                            if (-1 != wellParmIndex && -1 != zoneIndex)
                            {
                                object[] units = SummaryUnits(data, wellVal, parm, wellParmIndex, zoneIndex);

                                tempD[w, p] = (double)units[2];
                                temp[w + 2, p + 4] = (string)units[3];
                            }
                            else
                            {
                                // -999 is also the null value handed to the min, max and sum
                                // helpers when the totals are built.
                                tempD[w, p] = -999;
                                temp[w + 2, p + 4] = "";
                            }

                            // Header cells are filled from the first well that is found, so they
                            // stay null only if no selected well is found.
                            if (temp[0, p + 4] == null)
                            {
                                temp[0, p + 4] = parm;
                                temp[1, p + 4] = tempUnit;
                            }
                        }
                    }
                }

                data.ZoneSummary.Add(temp);
                data.ZoneData.Add(tempD);
            }


            // summary of all zones
            if (total)
            {
                // The total table uses the same layout and takes its headers, units and well
                // columns from the first zone's table.
                data.ZoneNames.Add("Total");

                string[,] temp = new string[2 + data.WellListSelected.Count, 4 + data.ParmListSelected.Count];

                temp[0, 0] = "Count";
                temp[0, 1] = "API/UWI";
                temp[0, 2] = "Operator";
                temp[0, 3] = "Well";

                temp[1, 0] = " ";
                temp[1, 1] = " ";
                temp[1, 2] = " ";
                temp[1, 3] = " ";

                // Needs at least one selected zone. Each cell is combined across all zones for the
                // same well row x and parameter column y.
                string[,] z0 = data.ZoneSummary[0];
                for (int x = 0; x < z0.GetLength(0) - 2; x++)
                {
                    for (int y = 0; y < z0.GetLength(1) - 4; y++)
                    {
                        string parm = z0[0, y + 4];
                        string units = z0[1, y + 4];

                        // Gathers one value per zone for this well and parameter; for 3 zones it
                        // holds ZoneData[0..2][x, y].
                        double[] data4 = new double[data.ZoneData.Count];
                        for (int w = 0; w < data.ZoneData.Count; w++)
                        {
                            data4[w] = data.ZoneData[w][x, y];
                        }

                        // A parameter not in SumParmList leaves this cell, and for x == 0 or y ==
                        // 0 its header or well columns, unfilled.
                        double tempD = -1;
                        string myStr = "";
                        int parmIndex = -1;


                        parmIndex = data.SumParmList.IndexOf(parm);
                        
                        if (parmIndex != -1)
                        {
                            string parmType = data.SumParmTypeList[parmIndex];
                            // SumParmTypeList decides how zones combine: smallest, largest or
                            // summed value, or no total for "none". Any other type string leaves
                            // tempD at -1, which is then formatted like a real value.
                            switch (parmType)
                            {
                                case "min":
                                    tempD = math.Min(data4, -999);
                                    break;
                                case "max":
                                    tempD = math.Max(data4, -999);
                                    break;
                                case "tot":
                                    tempD = math.Sum(data4, -999);
                                    break;
                                case "none":
                                    tempD = -999;
                                    break;
                            }

                            // Totals are formatted from the zone values as already converted, so
                            // no unit conversion happens here; a -999 result stays blank.
                            if (data.UnitSys == 0 && tempD != -999)
                            {
                                myStr = tempD.ToString(data.SumSiFmtList[parmIndex]);
                            }
                            else if (tempD != -999)
                            {
                                myStr = tempD.ToString(data.SumImFmtList[parmIndex]);
                            }

                            // Header and unit cells are copied once, on the first well row.
                            if (x == 0)
                            {
                                temp[0, y + 4] = parm;
                                temp[1, y + 4] = units;
                            }

                            // Well identity columns are copied once per row, on the first
                            // parameter.
                            if (y == 0)
                            {
                                temp[x + 2, 0] = z0[x + 2, 0];
                                temp[x + 2, 1] = z0[x + 2, 1];
                                temp[x + 2, 2] = z0[x + 2, 2];
                                temp[x + 2, 3] = z0[x + 2, 3];
                            }

                            temp[x + 2, y + 4] = myStr;
                        }
                    }
                }

                data.ZoneSummary.Add(temp);
            }
        }

        /// <summary>
        /// Returns four items: parameter name, display unit, numeric value and formatted text.
        /// Stored values are in SI, so the imperial path converts from the SI conversion unit to
        /// the imperial one before formatting.
        /// </summary>
        private object[] SummaryUnits(PayData data, double[,] wellVal, string parm, int row, int col)
        {
            object[] o = new object[4];
            int iparm = data.SumParmList.IndexOf(parm);
            double tempD = -999;

            // Either index being -1 yields the -999 null value and so an empty text cell.
            if (row != -1 && col != -1)
            {
                tempD = wellVal[row, col];
            }
            else
            {
                tempD = -999;
            }

            // The SI path shows the stored value as is, with the SI format string for the
            // parameter.
            if (data.UnitSys == 0)
            {
                o[0] = parm;
                o[1] = data.SumSiUnitList[iparm];
                o[2] = tempD;
                if (MathFns.IsValueNull(tempD))
                {
                    o[3] = "";
                }
                else
                {
                    o[3] = tempD.ToString(data.SumSiFmtList[iparm]);
                }
            }
            else
            {
                o[0] = parm;
                o[1] = data.SumImUnitList[iparm];
                // Null values skip conversion so that -999 stays recognisable as missing instead
                // of being turned into a converted number.
                if (MathFns.IsValueNull(tempD))
                {
                    o[2] = tempD;
                    o[3] = "";
                }
                else
                {
                    tempD = un.UconvertNU(tempD, data.SumSiUnitCList[iparm], data.SumImUnitCList[iparm]);
                    o[2] = tempD;
                    o[3] = tempD.ToString(data.SumImFmtList[iparm]);
                }
            }
            return o;
        }

        #endregion

        #region WellList

        /// <summary>
        /// Parses one tab-delimited report into a 10-slot record, labelled by the comments below.
        /// It returns null with errorCode 1 when the header is not one of the accepted programs, or
        /// when any step throws, such as a line without a tab; otherwise errorCode is 0.
        /// </summary>
        public object[] ExtractPayFile(string fileName, string[] contents, out int errorCode)
        {
            try
            {
                errorCode = 0;
                object[] holder = new object[10];
                holder[0] = "";                      // = UWI
                holder[1] = "";         // = Operator
                holder[2] = "";                      // = WellName = FieldName
                holder[3] = fileName;                // = FilePath + FullFileName
                holder[4] = "";                      // = ProgramName (i.e. "GasStorageCap")
                holder[5] = "";                      // = Date/Time of run
                holder[6] = "";                      // = RESULTS zone names
                holder[7] = "";                      // = RESULTS parameter names
                holder[8] = "";                      // = RESULTS parameter units (i.e. "Mscf/acre*ft")
                holder[9] = -999F;                   // = RESULTS parameter values

                // Blank or whitespace-only lines are dropped first, so the fixed header count
                // below ignores empty lines in the file.
                bool[] notBlank = new bool[contents.Length];
                for (int i = 0; i < contents.Length; i++)
                {
                    notBlank[i] = true;
                    if (contents[i].Trim().Length == 0)
                        notBlank[i] = false;
                }

                contents = math.Compress(contents, notBlank);

                // ------------------------------------
                // UWI
                // Operator
                // Well
                // Program
                // Units
                // Date
                // Parameters
                // ------------------------------------
                // 30-001-23456
                // operator name
                // well name
                // Gas Storage Report
                // SI
                // 09/12/2010 10:15 AM
                // ---(row 4)-----
                // ---(row 5)-----
                // ---(row 6)-----
                // ---(row 7)-----
                // ------------------------------------

                string[] temp = math.Take(contents, 7);
                contents = math.Drop(contents, 7);

                // Header lines are split at the first tab into a label and a value; a header line
                // with no tab throws and ends in the catch block.
                string[] left = new string[temp.Length];
                for (int i = 0; i < temp.Length; i++)
                {
                    int j = temp[i].IndexOf("\t");
                    left[i] = temp[i].Substring(0, j);
                }

                // The fourth non-blank line must have the label "program", matched after trimming
                // and ignoring case, or the file is rejected as not a report.
                if ("program" != left[3].ToLower().Trim()) {
                    holder = null;
                    errorCode = 1;
                    return holder;
                }

                string[] right = new string[temp.Length];
                for (int i = 0; i < temp.Length; i++)
                {
                    int j = temp[i].IndexOf("\t");
                    right[i] = temp[i].Substring(j + 1);
                }

                // Only the three programs tested here are accepted, compared trimmed and
                // case-insensitively.
                if ("gasstoragecap" != right[3].ToLower().Trim() &&
                    "oilstoragecap" != right[3].ToLower().Trim() &&
                    "shalelimits" != right[3].ToLower().Trim())
                {
                    holder = null;
                    errorCode = 1;
                    return holder;
                }

                // -----------------------
                // assign UWI
                int n = math.Find(left, "UWI/API");
                // Each header field is looked up by label, so a missing label leaves its slot as
                // the empty string.
                if (n != -1) holder[0] = right[n];

                // assign Operator
                n = math.Find(left, "Operator");
                if (n != -1) holder[1] = right[n];

                // assign Well Name
                n = math.Find(left, "Well");
                if (n != -1) holder[2] = right[n];

                // assign Program Name
                n = math.Find(left, "Program");
                if (n != -1) holder[4] = right[n];

                // assign Units
                n = math.Find(left, "Units");
                // Defaults to SI when no Units line is found. The value is kept as written and
                // later compared exactly with "si".
                string unitsSys = "si";
                if (n != -1) unitsSys = right[n];

                // assign Date/Time
                n = math.Find(left, "Date Time");
                if (n != -1) holder[5] = right[n];

                // assign RESULTS zone names
                // "\tTop1\tTop2\tTop3\tTop4\tTop5\tTop6\tTop7\tTop8\t"

                n = math.Find(left, "Parameters");
                string[] zoneNames = new string[] { "" };

                // The Parameters line lists the zone names as tab-separated fields, each cleaned
                // with rf.DEB and appended after the seed entry.
                if (n != -1)
                {
                    string mystr = right[n];
                    int count = 0;
                    // The counter stops splitting after 101 fields, whatever the line holds.
                    while (mystr.Length != 0 && count <= 100)
                    {
                        count++;
                        int j = mystr.IndexOf("\t");
                        if (j != -1)
                        {
                            zoneNames = math.Catenate(zoneNames, rf.DEB(mystr.Substring(0, j).Trim()));
                            mystr = mystr.Substring(j + 1);
                        }
                        else
                        {
                            if (mystr.Length != 0)
                            {
                                zoneNames = math.Catenate(zoneNames, rf.DEB(mystr.Trim()));
                                mystr = "";
                            }
                        }
                    }
                    // Two leading entries are dropped: the seed entry and the field before the
                    // first zone name.
                    zoneNames = math.Drop(zoneNames, 2);
                }

                List<string> temp1 = new List<string>();
                if (zoneNames.Length != 0)
                {
                    for (int i = 0; i < zoneNames.Length; i++)
                    {
                        temp1.Add(zoneNames[i]);
                    }
                }
                holder[6] = temp1;

                // -----------------------
                // Read parameter names
                // Blk\t\tGas-Initial-Pressure-Reservoir\t\t
                // Blk		Oil-Initial-Pressure-Reservoir	
                // Grs	Gas-Storage-Capacity	Grs-Measured-Depth	Gas-Net-Pay-Thickness	Gas-Phi-Total-Porosity
                // []              [1]                            [2]

                string[] tempa = new string[contents.Length];
                // Every remaining line is split at its first tab; text before it is the parameter
                // name, and a blank name marks a line that does not start a parameter.
                for (int i = 0; i < contents.Length; i++)
                {
                    int j = contents[i].IndexOf("\t");
                    tempa[i] = contents[i].Substring(0, j);
                }

                // The second field of each line is its unit; each line needs at least two tabs, or
                // the call throws and the file is rejected.
                string[] name = new string[contents.Length];
                for (int i = 0; i < contents.Length; i++)
                {
                    int j = contents[i].IndexOf("\t");
                    name[i] = contents[i].Substring(j + 1);
                    j = name[i].IndexOf("\t");
                    name[i] = name[i].Substring(0, j);
                }

                for (int i = 0; i < name.Length; i++)
                {
                    name[i] = rf.DEB(name[i]).ToLower();
                    
                    // Unit spellings from the reports are mapped to the names the unit converter
                    // uses; for example "deg f" becomes "F" and "mscf/acre-ft" becomes
                    // "Mscf/acre*ft". Unknown units stay lowercased as read.
                    switch (name[i])
                    {
                        case "vol frac":
                        case "molf":
                        case "wt frac":
                            name[i] = "fraction";
                            break;
                        case "g/cc":
                            name[i] = "g/cm3";
                            break;
                        case "deg c":
                            name[i] = "C";
                            break;
                        case "deg f":
                            name[i] = "F";
                            break;
                        case "-":
                            name[i] = "fraction";
                            break;
                        case "mscf/acre-ft":
                            name[i] = "Mscf/acre*ft";
                            break;
                        case "stb/acre-ft":
                            name[i] = "bbl/acre*ft";
                            break;
                        case "acres":
                            name[i] = "acre";
                            break;
                        case "mmstb":
                        case "mmbbl":
                            name[i] = "MMbbl";
                            break;
                        case "stb/mmscf":
                            name[i] = "bbl/MMft3";
                            break;
                        case "bscf":
                            name[i] = "Bft3";
                            break;
                    }
                }

                // Only non-blank parameter names are kept, so slot 7 can be shorter than the
                // number of data lines.
                List<string> templ = new List<string>();
                for (int i = 0; i < tempa.Length; i++)
                {
                    if (tempa[i].Trim().Length != 0)
                    {
                        templ.Add(tempa[i]);
                    }
                }
                holder[7] = templ;

                // ------------------------------------
                // -----------------------
                // load parameters into an array(2 cols)
                // Bedford                  16581    175.12    0.05283   Mscf/acre*ft
                // Grafton                    4722    168.7    0.04391   Mscf/acre*ft
                //[]                           [1]             [2]          [3]
                //
                int cols = contents[0].Split('\t').Length;
                // The column count comes from the first data line; a later line with fewer fields
                // makes the indexing throw.
                string[,] tempb = new string[contents.Length, cols];

                // Each line is split on every tab into the grid, each field cleaned with rf.DEB,
                // and math.Drop then removes two entries from it.
                for (int row = 0; row < tempb.GetLength(0); row++)
                {
                    string[] tempc = contents[row].Split('\t');
                    for (int col = 0; col < tempb.GetLength(1); col++)
                    {
                        tempb[row, col] = rf.DEB(tempc[col]);
                    }
                }

                tempb = math.Drop(tempb, 2);

                double[,] tempd = new double[tempb.GetLength(0), tempb.GetLength(1)];

                for (int row = 0; row < tempd.GetLength(0); row++)
                {
                    for (int col = 0; col < tempd.GetLength(1); col++)
                    {
                        // Text that is not a number becomes -999, and so does any negative number,
                        // so a reading of -3 is stored as missing.
                        if (rf.IsDouble(tempb[row, col]))
                        {
                            tempd[row, col] = Convert.ToDouble(tempb[row, col]);
                            if (tempd[row, col] < 0) tempd[row, col] = -999;
                        }
                        else
                        {
                            tempd[row, col] = -999;
                        }
                    }
                }

                // convert units to SI units
                string fromUnit;
                string toUnit;
                // Values are converted to SI unless the Units field is exactly "si", so every
                // stored grid is in SI and SummaryUnits converts only for display.
                if ("si" != unitsSys)
                {
                    for (int r = 0; r < tempd.GetLength(0); r++)
                    {
                        // For ShaleLimits reports the loop stops at the first row whose unit is
                        // "api", leaving that row and all later rows as read.
                        if ((name[r] == "api") && ("ShaleLimits" == ((string)holder[4]).Trim()))
                        {
                            break;
                        }

                        // Rows whose unit has a known SI counterpart are converted cell by cell
                        // and their unit name replaced; other rows keep their values and unit.
                        if (UnitsConversionHelper.TryConvertToSiUnit(un, name[r], out fromUnit, out toUnit))
                        {
                            name[r] = toUnit;
                            for (int c = 0; c < tempd.GetLength(1); c++)
                            {
                                // Null values are skipped so -999 does not get converted into a
                                // real-looking number.
                                if(!MathFns.IsValueNull(tempd[r, c]))
                                    tempd[r, c] = un.UconvertNU(tempd[r, c], fromUnit, toUnit);
                            }
                        }
                    }
                }

                

                // Blank units are dropped the same way as blank names in slot 7, so both lists
                // skip the same kind of line.
                List<string> unitNames = new List<string>();
                for (int i = 0; i < name.Length; i++)
                {
                    if (name[i].Trim().Length != 0)
                    {
                        unitNames.Add(name[i]);
                    }
                }
                holder[8] = unitNames;

                holder[9] = tempd;
                return holder;
            }
            catch
            {
                // Any exception in parsing gives the same result as a rejected header: null and
                // errorCode 1.
                object[] holder2 = null;
                errorCode = 1;
                return holder2;
            }
        }

        /// <summary>
        /// UwiList, WellNameList and WellObjList are parallel lists; one index refers to one well
        /// in all three, so they are added to and removed from together.
        /// </summary>
        public void AddWell(PayData data, string uwi, string wellName, object[] wellData)
        {
            data.UwiList.Add(uwi);
            data.WellNameList.Add(wellName);
            data.WellObjList.Add(wellData);
            // The zone list is rebuilt after each add so that the new well's zones are included.
            UpdateZoneList(data);
            data.DataSaved = false;
        }


        /// <summary>
        /// Does nothing when the UWI is not loaded. The zone list is not rebuilt here, so zones of
        /// the removed well stay until UpdateZoneList runs again.
        /// </summary>
        public void DeleteWell(PayData data, string uwi)
        {
            if (data.UwiList.Contains(uwi))
            {
                int n = data.UwiList.IndexOf(uwi);
                data.UwiList.RemoveAt(n);
                data.WellNameList.RemoveAt(n);
                data.WellObjList.RemoveAt(n);
                data.DataSaved = false;
            }
        }

        /// <summary>
        /// Removes by list position; a row outside the lists makes RemoveAt throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void DeleteWell(PayData data, int row)
        {
            data.UwiList.RemoveAt(row);
            data.WellNameList.RemoveAt(row);
            data.WellObjList.RemoveAt(row);
            data.DataSaved = false;
        }

        /// <summary>
        /// Asks for report files and adds each valid one, showing a warning for each invalid file
        /// and asking before replacing a well whose UWI is already loaded.
        /// </summary>
        public void LoadWells(PayData data)
        {
            object[] holder = new object[1];

            string uwi;
            string wellName;
            int errorCode = 0;

            String filePath = rf.GetInitialDir();
            string[] fileName = rf.OpenMultipleTextFileNames(filePath);
            // A cancelled file dialog returns before anything is changed.
            if (fileName == null) return;

            try
            {
                foreach (string file in fileName)
                {
                    if (File.Exists(file))
                    {
                        string[] inText = File.ReadAllLines(file);

                        // errorCode is checked along with null, so only a fully parsed file is
                        // added.
                        holder = ExtractPayFile(file, inText, out errorCode);
                        if (holder != null && 0 == errorCode)
                        {
                            uwi = (string)holder[0];
                            uwi = uwi.Trim();
                            wellName = (string)holder[2];
                            wellName = wellName.Trim();

                            // Wells are keyed by the trimmed UWI; the well name is not checked for
                            // duplicates.
                            if (data.UwiList.Contains(uwi))
                            {
                                string msg = "Duplicate API/UWI in project! Do you want to replace this well?\n\nFile: " + file;
                                // The default button is No, so pressing Enter keeps the well
                                // already in the project.
                                if (MessageBox.Show(msg, "Pay Consolidation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    DeleteWell(data, uwi);
                                    AddWell(data, uwi, wellName, holder);
                                }
                            }
                            else
                            {
                                AddWell(data, uwi, wellName, holder);
                            }
                        }
                        else
                        {
                            MessageBox.Show("This is not a valid report file. This program can only load Gas Storage Capacity, Oil Storage Capacity and Shale Limits report files.\n\nFile: " + file, "Pay Consolidation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // Marks the project unsaved once the whole batch is read, even when every file was
                // rejected.
                data.DataSaved = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show("There was a problem loading wells. Error details:\n\n" + exc.Message, "Pay Consolidation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // After a successful pass, the count of all wells in the project is reported, not only
            // those just loaded.
            if(data.UwiList.Count > 0)
                MessageBox.Show(string.Format("There {0} {1} well{2} in the project.", (data.UwiList.Count==1 ? "is":"are"), data.UwiList.Count, (data.UwiList.Count==1 ? "" : "s")), "Pay Consolidation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Collects each parameter once across wells, with the unit from the first well that has
        /// it. Both lists are cleared first, so repeated calls rebuild them aligned.
        /// </summary>
        public void CreateParmList(PayData data)
        {
            data.ParmList.Clear();
            data.ParmUnitList.Clear();

            foreach(object[] wellArray in data.WellObjList)
            {
                List<string> wellNames = (List<string>)wellArray[7];
                List<string> wellUnits = (List<string>)wellArray[8];

                for (int i = 0; i < wellNames.Count; i++)
                {
                    string wellName = wellNames[i];
                    if (!data.ParmList.Contains(wellName))
                    {
                        // IndexOf gives the first occurrence, which is i unless the same parameter
                        // appears twice in one well.
                        int j = wellNames.IndexOf(wellName);
                        data.ParmList.Add(wellName);
                        data.ParmUnitList.Add(wellUnits[j]);
                    }
                }
            }
            data.DataSaved = false;
        }

        /// <summary>
        /// Rebuilds ZoneListOriginal as the set of zone names over all wells, in the order first
        /// seen.
        /// </summary>
        public void UpdateZoneList(PayData data)
        {
            this.data = data;

            // ZoneListDesired is not touched here; CreateZoneSummary looks names up in it by the
            // same index, so it must be kept aligned with this list.
            data.ZoneListOriginal.Clear();

            foreach(object[] wellArray in data.WellObjList)
            {
                List<string> wellNames = (List<string>)wellArray[6];

                for (int i = 0; i < wellNames.Count; i++)
                {
                    string zoneName = wellNames[i];
                    if (!data.ZoneListOriginal.Contains(zoneName))
                    {
                        data.ZoneListOriginal.Add(zoneName);
                    }
                }
            }
            data.DataSaved = false;
        }

        #endregion
    
        #region General

        /// <summary>
        /// Returns the chosen path on success, or null when the dialog is cancelled or
        /// serialization fails.
        /// </summary>
        public string SaveDataBaseFile(PayData data)
        {
            this.data = data;

            string outFile = rf.SaveDataBaseName();

            if (outFile == null) return null;

            // FileMode.Create replaces an existing file. The stream is opened outside the try, so
            // an error opening it propagates to the caller.
            FileStream fs = new FileStream(outFile, FileMode.Create);
            BinaryFormatter formatter = new BinaryFormatter();

            try
            {
                // DataSaved is set after Serialize returns, so it is true only when the whole
                // object graph was written; PayData and everything it holds must be serializable.
                formatter.Serialize(fs, data);
                data.DataSaved = true;
                MessageBox.Show("Project successfully saved as " + outFile + ".", "Pay Consolidation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (SerializationException exc)
            {
                // Only SerializationException is caught here; other exceptions propagate after the
                // finally block closes the stream.
                data.DataSaved = false;
                MessageBox.Show("Failed to save project file. Reason: " + exc.Message, "Pay Consolidation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                outFile = null;
            }
            finally 
            { 
                // Closing in finally releases the file whether or not serialization succeeded.
                fs.Close(); 
            }

            return outFile;
        }

        /// <summary>
        /// Returns a new PayData read from the chosen file, which the caller must use in place of
        /// the object passed in. Returns null, with a null filename, when the dialog is cancelled
        /// or the file cannot be deserialized.
        /// </summary>
        public PayData ReadDataBaseFile(PayData data, out string filename)
        {
            this.data = data;

            string inFile = rf.OpenDataBaseName();

            if (inFile == null)
            {
                filename = null;
                return null;
            }

            // FileMode.Open needs an existing file; opening errors happen outside the try and
            // reach the caller.
            FileStream fs = new FileStream(inFile, FileMode.Open);
            BinaryFormatter formatter = new BinaryFormatter();
            // The binder is applied before Deserialize, so each type named in the file is checked
            // before it is resolved.
            formatter.Binder = new ProjectFileBinder();

            try
            {
                // A type rejected by ProjectFileBinder raises SerializationException, which the
                // catch below reports and turns into a null result.
                data = (PayData)formatter.Deserialize(fs);
                data.DataSaved = true;
                filename = inFile;
                MessageBox.Show("Project successfully loaded.", "Pay Consolidation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (SerializationException exc)
            {
                // The data passed in is not returned on failure, so the caller gets null.
                data = null;
                filename = null;
                MessageBox.Show("Failed to open project file. Reason: " + exc.Message, "Pay Consolidation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                fs.Close();
            }

            return data;
        }

        // restricts project files to the program's own types and to plain data and collection types of the framework
        private sealed class ProjectFileBinder : SerializationBinder
        {
            /// <summary>
            /// Non-generic framework types accepted besides primitives and enums.
            /// </summary>
            private static readonly HashSet<Type> PermittedTypes = new HashSet<Type>
            {
                typeof(string),
                typeof(decimal),
                typeof(DateTime),
                typeof(TimeSpan),
                typeof(Guid),
                typeof(object),
                typeof(System.Collections.ArrayList),
                typeof(System.Collections.Hashtable)
            };

            /// <summary>
            /// Generic definitions accepted when every type argument is also accepted. The comparer
            /// definitions are included so the default comparers stored with dictionaries and hash
            /// sets can be bound.
            /// </summary>
            private static readonly HashSet<Type> PermittedGenericTypes = new HashSet<Type>
            {
                typeof(List<>),
                typeof(Dictionary<,>),
                typeof(KeyValuePair<,>),
                typeof(HashSet<>),
                EqualityComparer<string>.Default.GetType().GetGenericTypeDefinition(),
                EqualityComparer<object>.Default.GetType().GetGenericTypeDefinition()
            };

            /// <summary>
            /// Decides recursively: arrays by their element type, constructed generics by their
            /// definition and each argument. For example, List&lt;string[]&gt; passes because
            /// List&lt;&gt; is listed and string[] reduces to string, while any delegate type
            /// fails.
            /// </summary>
            private static bool IsPermitted(Type type)
            {
                if (type.IsArray) return IsPermitted(type.GetElementType());
                if (typeof(Delegate).IsAssignableFrom(type)) return false;

                string asmName = type.Assembly.GetName().Name;
                // Types from PayData's own assembly, or from any assembly whose name has the
                // prefix checked here, are accepted without further checks.
                if (type.Assembly == typeof(PayData).Assembly || asmName.StartsWith("FENVITEC.IP.", StringComparison.Ordinal))
                    return true;

                if (type.IsPrimitive || type.IsEnum || PermittedTypes.Contains(type)) return true;

                // Open generic definitions fall through to false; only constructed types such as
                // Dictionary<string, double> are checked.
                if (type.IsGenericType && !type.IsGenericTypeDefinition)
                {
                    if (!PermittedGenericTypes.Contains(type.GetGenericTypeDefinition())) return false;
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsPermitted(arg)) return false;
                    }
                    return true;
                }

                return false;
            }
            /// <summary>
            /// Checks in two stages: the assembly's simple name must be on the short list below
            /// before the type is loaded at all, then the loaded type must pass IsPermitted. Each
            /// failure throws SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The assembly name arrives fully qualified with version and key; only the part
                // before the first comma is compared.
                string simpleName = assemblyName;
                int comma = simpleName.IndexOf(',');
                if (comma != -1) simpleName = simpleName.Substring(0, comma);
                simpleName = simpleName.Trim();

                bool allowed = simpleName == "mscorlib" ||
                               simpleName == "System" ||
                               simpleName == "System.Core" ||
                               simpleName == typeof(PayData).Assembly.GetName().Name ||
                               simpleName.StartsWith("FENVITEC.IP.", StringComparison.Ordinal);

                if (!allowed)
                    throw new SerializationException("Unexpected type in project file: " + typeName);

                // The type is resolved with the full assembly name from the file; a name that does
                // not resolve is rejected instead of returning null to the formatter.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null)
                    throw new SerializationException("Unknown type in project file: " + typeName);
                if (!IsPermitted(type))
                    throw new SerializationException("Unexpected type in project file: " + typeName);
                return type;
            }
        }

        #endregion
    }
}
