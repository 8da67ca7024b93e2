namespace FENVITEC.IP.API.Services
{
    /// <summary>Finds another folder for the plot formats when the default one is missing.</summary>
    public interface IMissingDefaultPlotFolderResolver
    {
        /// <summary>The folder to use instead of the missing one; null to keep it.</summary>
        string ResolveMissingFolder(string missingFolder);
    }

    public partial interface IFilePath
    {
        /// <summary>The folder that files of the well are read from (see ResolveWellLoadFilePath).</summary>
        string GetWellLoadPath(FENVITEC.IP.API.IWell well);

        /// <summary>The full path of a file of the data protection, in the profile's Protection folder.</summary>
        string ResolveProtectionFilePath(string fileName);

        /// <summary>The full path of a plot format file, in DefaultPlotFormatsPath.</summary>
        string ResolvePlotFilePath(string fileName);

        /// <summary>As ResolvePlotFilePath; when DefaultPlotFormatsPath is missing, the resolver may name another folder, which becomes the default.</summary>
        string ResolvePlotFilePath(string fileName, IMissingDefaultPlotFolderResolver missingFolderResolver);

        /// <summary>The full path of a formula file, in FormulaPath, in the folder of the well of that number when it is above 0.</summary>
        string ResolveFormulaFilePath(string name, int wellIndex);

        /// <summary>The full path of a project file in the profile's Projects folder; ok says whether it exists.</summary>
        string ResolveProjectFilePath(string name, ref bool ok);

        /// <summary>The full path of a file read for the well of that number (its folder in LoadPath), or in LoadPath itself for a number below 1.</summary>
        string ResolveWellLoadFilePath(string fileName, int wellNumber);

        string ResolveWellLoadFilePathWithDBNumber(string fileName, int databaseNumber);

        /// <summary>The folder of the plot formats: the profile's Plots folder until set.</summary>
        string DefaultPlotFormatsPath { get; set; }

        /// <summary>This user's folder in the open database; null when none is open.</summary>
        string DatabaseUserPath { get; }

        /// <summary>The folder that well files are saved to: the profile's Save folder until set.</summary>
        string SavePath { get; set; }

        /// <summary>The folder that well files are read from: the profile's Load folder until set.</summary>
        string LoadPath { get; set; }

        /// <summary>The folder of the formula files: the profile's Formula folder until set.</summary>
        string FormulaPath { get; set; }

        /// <summary>The name of this session.</summary>
        string SessionName { get; set; }

        /// <summary>The name of the session loaded last.</summary>
        string LastLoadedSessionName { get; set; }
    }
}
