namespace Callemex.Segy
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Callemex.Segy.Template;
    using Callemex.Xml.Serialization;

    /// <summary>
    /// The registry of the files and folders of a SEG-Y project folder or survey folder, kept in
    /// FileData.xml, FolderData.xml and MaxIdRecords.xml in its root. Every file and folder has an
    /// id; folders inside the root are kept relative to it. In bulk mode (after AllocateFileIds)
    /// ids come from the allocated block and the registry is written only when asked.
    /// </summary>
    public class FileManager
    {
        internal const string FileDataFileName = "FileData.xml";
        internal const string FolderDataFileName = "FolderData.xml";
        internal const string MaxIdRecordsFileName = "MaxIdRecords.xml";

        internal string _rootDirectory;
        private readonly Collection<FileData> _files = new Collection<FileData>();
        private readonly Collection<FolderData> _folders = new Collection<FolderData>();
        private readonly Queue<int> _allocatedFileIds = new Queue<int>();
        private readonly Collection<int> _needDelete = new Collection<int>();
        private MaxIdRecords _maxIds = new MaxIdRecords();
        private bool _bulkMode;

        public FileManager(string rootDirectory)
        {
            _rootDirectory = rootDirectory ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(_rootDirectory) && File.Exists(RootFile(FileDataFileName)))
            {
                _files = new Collection<FileData>(RootFile(FileDataFileName).Read<List<FileData>>());
                _folders = new Collection<FolderData>(RootFile(FolderDataFileName).Read<List<FolderData>>());
                if (File.Exists(RootFile(MaxIdRecordsFileName)))
                {
                    _maxIds = RootFile(MaxIdRecordsFileName).Read<MaxIdRecords>();
                }
            }
        }

        public ReadOnlyCollection<FileData> Files
        {
            get { return new ReadOnlyCollection<FileData>(_files); }
        }

        public ReadOnlyCollection<FolderData> Folders
        {
            get { return new ReadOnlyCollection<FolderData>(_folders); }
        }

        /// <summary>
        /// The id of a folder, registered (and created on disk) if it is new.
        /// </summary>
        public int GetFolderId(string folderPath, FolderDataType folderType)
        {
            var relative = ToRelative(folderPath);
            var folder = _folders.FirstOrDefault(f => string.Equals(f.Path, relative, StringComparison.OrdinalIgnoreCase));
            if (folder == null)
            {
                folder = new FolderData { Id = ++_maxIds.MaxFolderId, Path = relative, FolderType = folderType };
                _folders.Add(folder);
                Persist();
            }

            Directory.CreateDirectory(GetFolderPath(folder.Id));
            return folder.Id;
        }

        public string GetFolderPath(int id)
        {
            var folder = _folders.FirstOrDefault(f => f.Id == id);
            return folder == null ? null : Path.Combine(_rootDirectory, folder.Path);
        }

        /// <summary>
        /// The id of a file. A path without a folder goes to the first folder of the folder type;
        /// a template name gets the template extension. A registered file keeps its id, unless a
        /// unique name is asked for: then the file name gets the new id appended.
        /// </summary>
        public int GetFileId(string filePath, FolderDataType folderType, FileDataType fileType, bool isUniqueName = false)
        {
            var directory = Path.GetDirectoryName(filePath);
            var name = Path.GetFileName(filePath);
            if ((fileType == FileDataType.SegyTemplate2D || fileType == FileDataType.SegyTemplate3D)
                && !string.Equals(Path.GetExtension(name), SegyTemplate.SegyTemplateFileExtension, StringComparison.OrdinalIgnoreCase))
            {
                name += SegyTemplate.SegyTemplateFileExtension;
            }

            var folderId = string.IsNullOrEmpty(directory)
                               ? _folders.Where(f => f.FolderType == folderType).Select(f => f.Id).FirstOrDefault()
                               : GetFolderId(directory, folderType);
            if (folderId == 0)
            {
                folderId = GetFolderId(string.Empty, folderType);
            }

            if (!isUniqueName)
            {
                var existing = _files.FirstOrDefault(f => f.FolderDataId == folderId && string.Equals(f.NameWithExtension, name, StringComparison.OrdinalIgnoreCase));
                if (existing != null)
                {
                    return existing.Id;
                }
            }

            var id = _allocatedFileIds.Count > 0 ? _allocatedFileIds.Dequeue() : ++_maxIds.MaxFileId;
            if (isUniqueName)
            {
                name = Path.GetFileNameWithoutExtension(name) + "_" + id + Path.GetExtension(name);
            }

            _files.Add(new FileData { Id = id, NameWithExtension = name, FolderDataId = folderId, FileType = fileType });
            Persist();
            return id;
        }

        public string GetFilePath(int id)
        {
            var file = _files.FirstOrDefault(f => f.Id == id);
            return file == null ? null : Path.Combine(GetFolderPath(file.FolderDataId), file.NameWithExtension);
        }

        internal void DeleteFileEntry(FileData file)
        {
            _files.Remove(file);
            Persist();
        }

        /// <summary>
        /// Deletes a file from disk and from the registry.
        /// </summary>
        internal void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            var fullPath = Path.GetFullPath(filePath);
            foreach (var file in _files.Where(f => string.Equals(Path.GetFullPath(GetFilePath(f.Id)), fullPath, StringComparison.OrdinalIgnoreCase)).ToList())
            {
                DeleteFileEntry(file);
            }
        }

        /// <summary>
        /// Marks a file to be deleted, with its entry, at the next InternalSave.
        /// </summary>
        internal void AddEntryIdToNeedDeleteCollection(int id)
        {
            _needDelete.Add(id);
        }

        /// <summary>
        /// Deletes the files marked for deletion and writes the registry.
        /// </summary>
        internal void InternalSave()
        {
            foreach (var id in _needDelete)
            {
                var path = GetFilePath(id);
                if (path != null && File.Exists(path))
                {
                    File.Delete(path);
                }

                var file = _files.FirstOrDefault(f => f.Id == id);
                if (file != null)
                {
                    _files.Remove(file);
                }
            }

            _needDelete.Clear();
            SaveFileAndFolderEntries();
            WriteMaxIds();
        }

        /// <summary>
        /// Reserves ids for count new files and enters bulk mode.
        /// </summary>
        internal void AllocateFileIds(int count)
        {
            _bulkMode = true;
            for (var i = 0; i < count; i++)
            {
                _allocatedFileIds.Enqueue(++_maxIds.MaxFileId);
            }

            WriteMaxIds();
        }

        /// <summary>
        /// Brings the folder id record up to the highest folder id and writes it.
        /// </summary>
        internal void UpdateFolderId()
        {
            _maxIds.MaxFolderId = Math.Max(_maxIds.MaxFolderId, _folders.Select(f => f.Id).DefaultIfEmpty().Max());
            WriteMaxIds();
        }

        internal void SaveFileAndFolderEntries()
        {
            Directory.CreateDirectory(_rootDirectory);
            ObjectSerialization.Write(RootFile(FileDataFileName), _files.ToList());
            ObjectSerialization.Write(RootFile(FolderDataFileName), _folders.ToList());
        }

        /// <summary>
        /// Leaves bulk mode; ids allocated and not used are dropped.
        /// </summary>
        internal void ClearBulkMode()
        {
            _bulkMode = false;
            _allocatedFileIds.Clear();
        }

        internal void Reset()
        {
            _files.Clear();
            _folders.Clear();
            _needDelete.Clear();
            _allocatedFileIds.Clear();
            _maxIds = new MaxIdRecords();
            _bulkMode = false;
        }

        public static void CheckFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException(Callemex.Properties.Resources.FileNotFoundExceptionMessage, filePath);
            }
        }

        public static void CheckFolder(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                throw new DirectoryNotFoundException(folderPath);
            }
        }

        /// <summary>
        /// Checks that the registry files of a root folder are there.
        /// </summary>
        public static void ValidateFiles(string rootPath)
        {
            CheckFile(Path.Combine(rootPath, FileDataFileName));
            CheckFile(Path.Combine(rootPath, FolderDataFileName));
            CheckFile(Path.Combine(rootPath, MaxIdRecordsFileName));
        }

        private void Persist()
        {
            if (!_bulkMode && !string.IsNullOrWhiteSpace(_rootDirectory))
            {
                SaveFileAndFolderEntries();
                WriteMaxIds();
            }
        }

        private void WriteMaxIds()
        {
            Directory.CreateDirectory(_rootDirectory);
            ObjectSerialization.Write(RootFile(MaxIdRecordsFileName), _maxIds);
        }

        private string RootFile(string name)
        {
            return Path.Combine(_rootDirectory, name);
        }

        private string ToRelative(string folderPath)
        {
            if (string.IsNullOrEmpty(folderPath))
            {
                return string.Empty;
            }

            var separators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            if (Path.IsPathRooted(folderPath) && !string.IsNullOrWhiteSpace(_rootDirectory))
            {
                var full = Path.GetFullPath(folderPath).TrimEnd(separators);
                var root = Path.GetFullPath(_rootDirectory).TrimEnd(separators);
                if (string.Equals(full, root, StringComparison.OrdinalIgnoreCase))
                {
                    return string.Empty;
                }

                if (full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    return full.Substring(root.Length + 1);
                }
            }

            return folderPath.TrimEnd(separators);
        }
    }

    /// <summary>
    /// A file of the registry: its id, its name, its folder and what it holds.
    /// </summary>
    public class FileData
    {
        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string NameWithExtension { get; set; }

        [XmlAttribute]
        public int FolderDataId { get; set; }

        [XmlAttribute]
        public FileDataType FileType { get; set; }
    }

    /// <summary>
    /// A folder of the registry: its id, its path (relative to the root when inside it) and what
    /// it holds.
    /// </summary>
    public class FolderData
    {
        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string Path { get; set; }

        [XmlAttribute]
        public FolderDataType FolderType { get; set; }
    }

    /// <summary>
    /// The highest file and folder ids handed out.
    /// </summary>
    public class MaxIdRecords
    {
        public int MaxFileId { get; set; }

        public int MaxFolderId { get; set; }
    }
}
