using System;
using System.Collections.Generic;
using System.IO;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI.ImportCurveAlias
{
    /// <summary>
    /// The names that imported curves take: ImportCurveAliases.csv in the profile lists a file's
    /// curve name and the program's name for it (first line the column names). A curve not listed
    /// keeps its own name.
    /// </summary>
    public class TImportCurveAlias
    {
        private static readonly TImportCurveAlias instance = new TImportCurveAlias();
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static TImportCurveAlias Instance
        {
            get { return instance; }
        }

        /// <summary>Reads the list again from the profile.</summary>
        public void LoadAliasList()
        {
            aliases.Clear();
            IFilePath filePath = ServiceContainer.Instance.GetService<IFilePath>();
            string path = filePath == null ? null : filePath.ResolveApplicationFilePath("ImportCurveAliases.csv", true);
            if (path == null || !File.Exists(path))
                return;
            string[] lines = File.ReadAllLines(path);
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split(',');
                if (cells.Length > 1 && cells[0].Trim() != "" && !aliases.ContainsKey(cells[0].Trim()))
                    aliases.Add(cells[0].Trim(), cells[1].Trim());
            }
        }

        public string GetAliasNameForCurve(string curveName)
        {
            string alias;
            return aliases.TryGetValue(curveName.Trim(), out alias) && alias != "" ? alias : curveName;
        }
    }
}
