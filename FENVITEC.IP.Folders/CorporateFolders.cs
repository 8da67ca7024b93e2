using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.Folders
{
    /// <summary>
    /// The corporate folders: shared folders, named in the user's setting "CorporateFolders"
    /// (separated by ';'), whose files the program offers beside the user's own. The manager is
    /// enabled when at least one of them exists.
    /// </summary>
    public class IPCorporateFolderManager
    {
        public const string FoldersSetting = "CorporateFolders";

        private static readonly IPCorporateFolderManager instance = new IPCorporateFolderManager();

        public static IPCorporateFolderManager Instance
        {
            get { return instance; }
        }

        private IEnumerable<DirectoryInfo> Folders()
        {
            var settings = ServiceContainer.Instance.GetService<IConfigSettingsService>();
            string folders = settings == null ? null : settings.ReadSetting(FoldersSetting);
            if (string.IsNullOrEmpty(folders))
                return Enumerable.Empty<DirectoryInfo>();
            return folders.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(f => new DirectoryInfo(f.Trim())).Where(d => d.Exists).ToList();
        }

        public bool Enabled
        {
            get { return Folders().Any(); }
        }

        /// <summary>
        /// The full name of the first file of that name in the corporate folders (in subFolder
        /// of each, when given), or an empty string.
        /// </summary>
        public string FindFirstFile(string fileName, string subFolder)
        {
            foreach (var folder in Folders())
            {
                string path = Path.Combine(folder.FullName, subFolder ?? "", fileName);
                if (File.Exists(path))
                    return path;
            }
            return string.Empty;
        }

        /// <summary>Each corporate folder, listing its files that match searchPattern.</summary>
        public IList<FolderDetails> GetFolderList(string searchPattern)
        {
            return Folders().Select(d => new FolderDetails(null, d, new IPSearchFolder { Description = d.Name }, searchPattern)).ToList();
        }
    }

    /// <summary>A folder searched for files, as offered to the user.</summary>
    public class IPSearchFolder
    {
        public string Description { get; set; }
    }

    /// <summary>A folder and the pattern its files are listed by.</summary>
    public class FolderDetails
    {
        public FolderDetails(FolderDetails parent, DirectoryInfo directoryInfo, IPSearchFolder searchFolder, string fileSpec)
        {
            Parent = parent;
            DirectoryInfo = directoryInfo;
            SearchFolder = searchFolder;
            FileSpec = fileSpec;
        }

        public FolderDetails Parent { get; private set; }

        public DirectoryInfo DirectoryInfo { get; private set; }

        public IPSearchFolder SearchFolder { get; private set; }

        public string FileSpec { get; private set; }

        public IList<FileDetails> GetFileList()
        {
            return DirectoryInfo.GetFiles(FileSpec).OrderBy(f => f.Name).Select(f => new FileDetails(this, f)).ToList();
        }
    }

    /// <summary>A file of a folder.</summary>
    public class FileDetails
    {
        public FileDetails(FolderDetails folder, FileInfo fileInfo)
        {
            Folder = folder;
            FileInfo = fileInfo;
            DisplayName = fileInfo.Name;
        }

        public FolderDetails Folder { get; private set; }

        public FileInfo FileInfo { get; private set; }

        /// <summary>The name the file is listed by; its file name unless a list tells files of one name apart.</summary>
        public string DisplayName { get; set; }

        public IPSearchFolder SearchFolder
        {
            get { return Folder.SearchFolder; }
        }
    }
}
