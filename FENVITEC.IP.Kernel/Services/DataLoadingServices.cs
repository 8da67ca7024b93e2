using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services.Interfaces.Attributes;
using FENVITEC.IP.Services.Interfaces.CurveDefaults;
using FENVITEC.IP.Services.Interfaces.CurveTypes;

namespace FENVITEC.IP.Project
{
    public partial class ProjectManager
    {
        /// <summary>True when the database stores plain (not array, not depth) curves of that data type.</summary>
        public bool SupportsSavingCurve(DataType curveType)
        {
            return SupportsSavingCurve(curveType, false, false);
        }
    }
}

namespace FENVITEC.IP.Kernel.Services
{
    /// <summary>
    /// Reads the rows of a comma-separated application file of the user's profile (see
    /// IFilePath.ResolveApplicationFilePath): one row a line, the first line naming the columns;
    /// no rows when the file is missing.
    /// </summary>
    internal static class ApplicationTable
    {
        public static List<string[]> Read(string fileName)
        {
            var rows = new List<string[]>();
            var filePath = FENVITEC.IP.Services.Services.Instance.GetService<IFilePath>();
            string path = filePath == null ? null : filePath.ResolveApplicationFilePath(fileName, true);
            if (path == null || !File.Exists(path))
                return rows;
            foreach (string line in File.ReadAllLines(path).Skip(1))
            {
                if (line.Trim() != "")
                    rows.Add(line.Split(',').Select(cell => cell.Trim()).ToArray());
            }
            return rows;
        }

        public static string Cell(string[] row, int index)
        {
            return index < row.Length ? row[index] : "";
        }
    }

    /// <summary>
    /// The curve defaults of CurveDefaults.csv in the profile (columns Name, Type, Units): a curve
    /// of that name, ignoring case, takes that curve type and those units.
    /// </summary>
    public class CurveDefaultsService : ICurveDefaultsService
    {
        private Dictionary<string, string[]> defaults;

        private string[] find(string curveName)
        {
            if (defaults == null)
            {
                defaults = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
                foreach (string[] row in ApplicationTable.Read("CurveDefaults.csv"))
                {
                    if (!defaults.ContainsKey(row[0]))
                        defaults.Add(row[0], row);
                }
            }
            string[] found;
            return curveName != null && defaults.TryGetValue(curveName.Trim(), out found) ? found : null;
        }

        public bool GetCurveDefaultTypeAndUnits(string curveName, bool matchAliases, out string curveType, out string units)
        {
            string[] row = find(curveName);
            curveType = row == null ? "" : ApplicationTable.Cell(row, 1);
            units = row == null ? "" : ApplicationTable.Cell(row, 2);
            return row != null;
        }

        public void ApplyCurveDefaults(int[] curveNumbers, int first, int count, bool overwrite, int curveSetNumber, int wellNumber, bool setType, bool setUnits)
        {
            var factory = FENVITEC.IP.Services.Services.Instance.GetService<IDatabaseFactory>();
            var database = factory == null ? null : factory.GetConnectedDatabase();
            IWell well = database == null ? null : database.Wells.FirstOrDefault(w => w.IndexNumber == wellNumber);
            if (well == null)
                return;
            for (int i = first - 1; i < first - 1 + count && i < curveNumbers.Length; i++)
            {
                ICurve curve = well.FindCurveByNumber(curveNumbers[i]);
                string[] row = curve == null ? null : find(curve.DisplayName);
                if (row == null)
                    continue;
                if (setType && (overwrite || string.IsNullOrEmpty(curve.CurveType)))
                    curve.CurveType = ApplicationTable.Cell(row, 1);
                if (setUnits && (overwrite || string.IsNullOrEmpty(curve.Units)))
                    curve.Units = ApplicationTable.Cell(row, 2);
            }
        }
    }

    /// <summary>The curve types that the curve defaults (CurveDefaults.csv) name, each once, in order.</summary>
    public class CurveTypesService : ICurveTypesService
    {
        public void GetCurveTypes(List<string> curveTypes)
        {
            foreach (string[] row in ApplicationTable.Read("CurveDefaults.csv"))
            {
                string type = ApplicationTable.Cell(row, 1);
                if (type != "" && !curveTypes.Contains(type))
                    curveTypes.Add(type);
            }
        }
    }

    /// <summary>
    /// The attribute mappings of the profile: ParameterMappings.csv (columns Parameter,
    /// LogAttribute, WellAttribute) says where a loaded file's header parameter goes, a parameter
    /// not listed going to the log attribute of its own name; CurveAttributeMappings.csv (columns
    /// Type, Property, AxisId, CurveAttribute) fills CurveAttributeMappingConfigurationTable.
    /// </summary>
    public class AttributeConfigurationService : IAttributeConfigurationService
    {
        private DataTable curveAttributeMappings;
        private List<string[]> parameterMappings;

        private string[] parameter(string parameterName)
        {
            if (parameterMappings == null)
                parameterMappings = ApplicationTable.Read("ParameterMappings.csv");
            return parameterMappings.FirstOrDefault(row => string.Equals(row[0], (parameterName ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public DataTable CurveAttributeMappingConfigurationTable
        {
            get
            {
                if (curveAttributeMappings == null)
                {
                    curveAttributeMappings = new DataTable("CurveAttributeMappings");
                    foreach (string column in new[] { "Type", "Property", "AxisId", "CurveAttribute" })
                        curveAttributeMappings.Columns.Add(column);
                    foreach (string[] row in ApplicationTable.Read("CurveAttributeMappings.csv"))
                        curveAttributeMappings.Rows.Add(ApplicationTable.Cell(row, 0), ApplicationTable.Cell(row, 1), ApplicationTable.Cell(row, 2), ApplicationTable.Cell(row, 3));
                }
                return curveAttributeMappings;
            }
        }

        public string GetMappedLogAttribute(string parameterName)
        {
            string[] row = parameter(parameterName);
            return row == null ? (parameterName ?? "").Trim() : ApplicationTable.Cell(row, 1);
        }

        public string GetMappedWellAttribute(string parameterName)
        {
            string[] row = parameter(parameterName);
            return row == null ? "" : ApplicationTable.Cell(row, 2);
        }
    }
}
