/*
 * Each folder property falls back to a subfolder of ApplicationProfilePath (set in FilePath.cs)
 * while its field is null, so setting it to null restores the default. The resolver methods join
 * these folders, an optional folder named "Well" plus a number, and the file name. The load-side
 * methods only build paths and create no folders.
 */
using System.IO;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.Services
{
    /// <summary>
    /// The profile's folders for well files read and saved, formulas, plot formats, projects and
    /// the data protection, each its own folder of the profile until set otherwise.
    /// </summary>
    public partial class FilePath
    {
        private string savePath, loadPath, formulaPath, defaultPlotFormatsPath;

        public string SavePath
        {
            get { return savePath ?? Path.Combine(ApplicationProfilePath, "Save"); }
            set { savePath = value; }
        }

        public string LoadPath
        {
            get { return loadPath ?? Path.Combine(ApplicationProfilePath, "Load"); }
            set { loadPath = value; }
        }

        public string FormulaPath
        {
            get { return formulaPath ?? Path.Combine(ApplicationProfilePath, "Formula"); }
            set { formulaPath = value; }
        }

        public string DefaultPlotFormatsPath
        {
            get { return defaultPlotFormatsPath ?? Path.Combine(ApplicationProfilePath, "Plots"); }
            set { defaultPlotFormatsPath = value; }
        }

        public string SessionName { get; set; }

        public string LastLoadedSessionName { get; set; }

        public string DatabaseUserPath
        {
            get
            {
                string database = DatabasePath;
                // Null while no database is connected; otherwise a Users folder under the
                // connection string, with a subfolder per Windows user name.
                return database == null ? null : Path.Combine(database, "Users", System.Environment.UserName);
            }
        }

        public string ResolveWellLoadFilePath(string fileName, int wellNumber)
        {
            return ResolveWellLoadFilePathWithDBNumber(fileName, wellNumber);
        }

        public string ResolveWellLoadFilePathWithDBNumber(string fileName, int databaseNumber)
        {
            // Path.Combine skips the empty segment, so with number 3 "a.las" resolves to
            // Load\Well3\a.las, and with 0 or a negative number to Load\a.las.
            return Path.Combine(LoadPath, databaseNumber > 0 ? "Well" + databaseNumber : "", fileName);
        }

        public string GetWellLoadPath(FENVITEC.IP.API.IWell well)
        {
            // Unlike the resolvers, the "Well" folder is always added, so database number 0 gives
            // Well0.
            return Path.Combine(LoadPath, "Well" + well.DatabaseNumber);
        }

        public string ResolveProtectionFilePath(string fileName)
        {
            return Path.Combine(ApplicationProfilePath, "Protection", fileName);
        }

        public string ResolvePlotFilePath(string fileName)
        {
            return Path.Combine(DefaultPlotFormatsPath, fileName);
        }

        /// <summary>
        /// Only a missing folder with a resolver asks for another folder. A non-null answer
        /// replaces DefaultPlotFormatsPath for every later call as well.
        /// </summary>
        public string ResolvePlotFilePath(string fileName, IMissingDefaultPlotFolderResolver missingFolderResolver)
        {
            if (!Directory.Exists(DefaultPlotFormatsPath) && missingFolderResolver != null)
            {
                string folder = missingFolderResolver.ResolveMissingFolder(DefaultPlotFormatsPath);
                if (folder != null)
                    DefaultPlotFormatsPath = folder;
            }
            return ResolvePlotFilePath(fileName);
        }

        public string ResolveFormulaFilePath(string name, int wellIndex)
        {
            // As with load files, a wellIndex of 0 or less puts the file straight in FormulaPath.
            return Path.Combine(FormulaPath, wellIndex > 0 ? "Well" + wellIndex : "", name);
        }

        /// <summary>
        /// ok reports whether the file exists; the path is returned either way.
        /// </summary>
        public string ResolveProjectFilePath(string name, ref bool ok)
        {
            string file = Path.Combine(ApplicationProfilePath, "Projects", name);
            ok = File.Exists(file);
            return file;
        }
    }
}
