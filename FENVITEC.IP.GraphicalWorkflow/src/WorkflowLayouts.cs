/*
 * Builds the list of layout files from the corporate folders and then a local directory, and
 * prefixes names that clash. RefreshFileList clears and refills the same list object that
 * FileDetails returns, so callers holding that list see each refresh.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.Folders;

namespace FENVITEC.IP.GraphicalWorkflow
{
    public class WorkflowLayouts : IWorkflowLayouts
    {
        private readonly List<FileDetails> _fileDetails;

        public WorkflowLayouts()
        {
            _fileDetails = new List<FileDetails>();
        }

        public IList<FileDetails> FileDetails
        {
            get { return _fileDetails; }
        }

        private string FileSpec
        {
            get { return "*" + WorkflowLayout.FileExtension; }
        }

        public IList<FileDetails> RefreshFileList(string localPath)
        {
            _fileDetails.Clear();

            // Both sources are added before duplicates are handled, so a name clash between a
            // corporate file and a local file gets prefixed too.
            AddCorporateFolderFileList();
            AddLocalPathFiles(localPath);

            AddDetailsToAnyDuplicateNames();

            return _fileDetails;
        }

        private void AddLocalPathFiles(string localPath)
        {
            // localPath may name a file or a directory; a file uses its containing directory, and
            // a missing directory adds nothing.
            if (string.IsNullOrEmpty(localPath)) { return; }

            var dir = localPath;
            if (File.Exists(localPath))
            {
                dir = Path.GetDirectoryName(localPath);
            }
            var dirInfo = new DirectoryInfo(dir);
            if (!dirInfo.Exists) { return; }

            // The folder description is the directory's name, which later becomes the prefix for
            // duplicate names.
            var folderDetails = new FolderDetails(null, dirInfo, new IPSearchFolder(){Description = dirInfo.Name}, FileSpec);

            AddWorkflowLayouts(new List<FolderDetails>() {folderDetails});
        }

        private void AddCorporateFolderFileList()
        {
            AddWorkflowLayouts(IPCorporateFolderManager.Instance.GetFolderList(FileSpec));
        }

        private void AddWorkflowLayouts(IList<FolderDetails> folders)
        {
            if (folders == null) { return; }
            if (folders.Count < 1) { return; }

            var layoutFileDetails = new List<FileDetails>();
            foreach (var folderDetails in folders)
            {
                layoutFileDetails.AddRange(folderDetails.GetFileList());
            }

            _fileDetails.AddRange(layoutFileDetails);
        }

        /// <summary>
        /// Every member of a clashing group is renamed, not just the later ones. For example, two
        /// files both shown as Logs, from folders described Shared and Project, become Shared/Logs
        /// and Project/Logs, while unique names stay as they are.
        /// </summary>
        private void AddDetailsToAnyDuplicateNames()
        {
            var duplicates = _fileDetails
                .GroupBy(x => x.DisplayName)
                .Where(g => g.Count() > 1)
                .Select(g => new { g.Key, Values = g.ToList() });

            // GroupBy reads the whole list on first enumeration, so groups come from the names
            // before any of them is renamed.
            var all = duplicates.SelectMany(grouping => grouping.Values);

            foreach (var layoutFileDetails in all)
            {
                layoutFileDetails.DisplayName = layoutFileDetails.SearchFolder.Description + "/" + layoutFileDetails.DisplayName;
            }
        }
    }
}
