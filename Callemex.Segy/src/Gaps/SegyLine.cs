/*
 * Keeps one line's versions and its modified state, and moves the line between memory and its file
 * through the survey's FileManager. The steps run in a set order. After loading, FixupChildren
 * links the versions back to the line. Before saving, SetIdForAllAddedObjects gives file ids to
 * anything new. InternalSave then writes the versions and the line and clears the modified flags
 * down the tree. FileManager comes from Parent, so the methods that touch files need the line to
 * be attached to a survey.
 */
namespace Callemex.Segy
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Callemex.ComponentModel;
    using Callemex.Xml.Serialization;

    /// <summary>
    /// A 2D line of a survey: its versions, which hold the data types, which hold the SEG-Y
    /// files. A line is stored as one file of the survey (Lines/name_id.lineml) with its
    /// versions, data types and files in it; the geometry of versions and data types goes in
    /// files of their own beside it.
    /// </summary>
    public class SegyLine : PropertyChangedBase, ISegyObject<SegyVersion>, ISegyLine
    {
        internal const string LineFolder = "Lines";
        internal const string FileExtension = ".lineml";
        private ObservableCollection<SegyVersion> _children;
        private string _name = string.Empty;
        private string _navigationFilePath = string.Empty;
        private string _navigationLineName = string.Empty;
        private bool _useNavigationFile;
        private bool _isValidated;
        private LineAcquisitionParameters _acquisitionParameters;
        private LineLegalParameters _legalParameters;
        private LineSurveyParameters _surveyParameters;
        private SegySurvey2D _parent;
        private bool _isModified;

        public string Name
        {
            get { return _name; }
            set
            {
                // Setting the same name returns early, so it neither marks the line modified nor
                // raises a notification.
                if (_name == value)
                {
                    return;
                }

                if (!SegyValidator.IsSegyObjectNameValid(value))
                {
                    throw new ArgumentException(Properties.Resources.LineNameIsInvalid);
                }

                // Names are checked against the survey's other lines only when the line is
                // attached; a detached line accepts any valid name.
                if (Parent != null && Parent.LineNames.Any(l => l.Name == value))
                {
                    throw new ArgumentException(Properties.Resources.LineNameIsDuplicate);
                }

                _name = value;
                // Only Name raises a property-change notification; properties set through Set just
                // mark the line modified.
                IsModified = true;
                NotifyOfPropertyChange(() => Name);
            }
        }

        /// <summary>
        /// The FileManager id of the line's own file; zero or less means none has been assigned
        /// yet.
        /// </summary>
        public int LineFileNameId { get; set; }

        public LineAcquisitionParameters AcquisitionParameters
        {
            get { return _acquisitionParameters; }
            set { Set(ref _acquisitionParameters, value); }
        }

        public LineLegalParameters LegalParameters
        {
            get { return _legalParameters; }
            set { Set(ref _legalParameters, value); }
        }

        public LineSurveyParameters SurveyParameters
        {
            get { return _surveyParameters; }
            set { Set(ref _surveyParameters, value); }
        }

        [XmlIgnore]
        public string NavigationFilePath
        {
            get { return _navigationFilePath; }
            set
            {
                if (value != _navigationFilePath)
                {
                    _navigationFilePath = value;
                    // Resetting the id makes the next SetIdForAllAddedObjects register the new
                    // path instead of keeping the old file's id.
                    NavigationFileNameId = 0;
                    IsModified = true;
                }
            }
        }

        public int NavigationFileNameId { get; set; }

        public string NavigationLineName
        {
            get { return _navigationLineName; }
            set { Set(ref _navigationLineName, value); }
        }

        public bool UseNavigationFile
        {
            get { return _useNavigationFile; }
            set { Set(ref _useNavigationFile, value); }
        }

        public bool IsValidated
        {
            get { return _isValidated; }
            set { Set(ref _isValidated, value); }
        }

        public ObservableCollection<SegyVersion> Children
        {
            // Created on first use, so it is never null.
            get { return _children ?? (_children = new ObservableCollection<SegyVersion>()); }
        }

        [XmlIgnore]
        public ReadOnlyCollection<ISegyVersion> Versions
        {
            // Builds a new list on every call, so later changes to Children do not show in a
            // collection already returned.
            get { return new ReadOnlyCollection<ISegyVersion>(Children.Cast<ISegyVersion>().ToList()); }
        }

        [XmlIgnore]
        public bool IsModified
        {
            get { return _isModified; }
            internal set
            {
                // A saved line is saved with all its versions.
                if (!value)
                {
                    // Only clearing cascades: setting true marks the line alone, while false also
                    // clears each version, which in turn clears its data types.
                    foreach (var child in Children)
                    {
                        child.IsModified = false;
                    }
                }

                _isModified = value;
            }
        }

        [XmlIgnore]
        public bool IsBranchModified
        {
            // True if the line or anything under it has changed; InternalSave uses this to skip an
            // untouched branch.
            get { return IsModified || Children.Any(c => c.IsBranchModified); }
        }

        [XmlIgnore]
        internal SegySurvey2D Parent
        {
            get { return _parent; }
            set
            {
                // Both the survey being left and the survey being joined are marked modified;
                // assigning the same survey changes nothing.
                if (value != _parent)
                {
                    if (_parent != null)
                    {
                        _parent.IsModified = true;
                    }

                    _parent = value;
                    if (_parent != null)
                    {
                        _parent.IsModified = true;
                    }
                }
            }
        }

        internal FileManager FileManager
        {
            // Null while the line has no survey, and the members that go through FileManager then
            // fail.
            get { return Parent?.FileManager; }
        }

        /// <summary>
        /// The file of the line, relative to the survey folder.
        /// </summary>
        internal string DefaultFileName
        {
            // For example, a line named L1 gives Lines/L1.lineml; ChangeExtension would replace a
            // dot suffix, so A.B gives Lines/A.lineml.
            get { return Path.ChangeExtension(Path.Combine(LineFolder, Name), FileExtension); }
        }

        /// <summary>
        /// The folder that the geometry files of the line's versions go in.
        /// </summary>
        internal string GeometryFolder
        {
            get
            {
                // Needs LineFileNameId assigned. A line file at Survey/Lines/L1.lineml gives the
                // folder Survey/Lines/L1.
                var path = FileManager.GetFilePath(LineFileNameId);
                return Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path));
            }
        }

        internal int NewVersionFileIdCount
        {
            // Counts versions whose geometry file has no id yet.
            get { return Children.Count(v => v.Id <= 0); }
        }

        public void Add(ISegyVersion segyVersion)
        {
            var version = segyVersion as SegyVersion;
            // A version of another type, or one already held, is ignored without an error.
            if (version == null || Children.Contains(version))
            {
                return;
            }

            if (!SegyValidator.IsSegyObjectNameValid(version.Name))
            {
                throw new ArgumentException(Properties.Resources.VersionNameIsInvalid);
            }

            if (Children.Any(v => v.Name == version.Name))
            {
                throw new ArgumentException(Properties.Resources.VersionNameIsDuplicate);
            }

            if (version.Parent != null && version.Parent != this)
            {
                // The version is taken straight out of the other line's Children instead of
                // through Remove, so its files stay and the other line is not marked modified.
                version.Parent.Children.Remove(version);
            }

            version.Parent = this;
            Children.Add(version);
            IsModified = true;
        }

        /// <summary>
        /// The version with this id (the id of its geometry file); throws when there is none.
        /// </summary>
        public ISegyVersion GetVersion(int versionId)
        {
            // First throws InvalidOperationException when no version has this id.
            return Children.First(v => v.Id == versionId);
        }

        public void Remove(ISegyVersion segyVersion)
        {
            var version = segyVersion as SegyVersion;
            if (version != null && Children.Remove(version))
            {
                // Delete must run before Parent is cleared: the version finds its files through
                // Parent's survey and would see no path once detached.
                version.Delete();
                version.Parent = null;
                IsModified = true;
            }
        }

        internal void SetIdForAllAddedObjects()
        {
            if (LineFileNameId <= 0)
            {
                // The line id is assigned before the versions' ids, because each version's
                // geometry file is placed in GeometryFolder, which is derived from this id's path.
                LineFileNameId = FileManager.GetFileId(DefaultFileName, FolderDataType.SegyLine, FileDataType.SegyLine, true);
            }

            // The navigation file gets an id only when a path is set and has none yet.
            if (NavigationFileNameId <= 0 && !string.IsNullOrWhiteSpace(NavigationFilePath))
            {
                NavigationFileNameId = FileManager.GetFileId(NavigationFilePath, FolderDataType.SegyFile, FileDataType.SegyNavigation);
            }

            foreach (var version in Children)
            {
                version.SetIdForAllAddedObjects();
            }
        }

        internal void InternalSave()
        {
            if (!IsBranchModified)
            {
                return;
            }

            // Versions and their data types are written first; the line file follows at the path
            // of LineFileNameId, which SetIdForAllAddedObjects must already have assigned.
            foreach (var version in Children)
            {
                version.InternalSave();
            }

            ObjectSerialization.Write(FileManager.GetFilePath(LineFileNameId), this);
            // Clearing the flag also clears the flags of every version and data type just saved.
            IsModified = false;
        }

        /// <summary>
        /// After loading: hands the line to its versions and takes the navigation path from its id.
        /// </summary>
        internal void FixupChildren()
        {
            if (NavigationFileNameId > 0)
            {
                // The field is written directly, since the property setter would reset
                // NavigationFileNameId to zero and mark the line modified.
                _navigationFilePath = FileManager.GetFilePath(NavigationFileNameId);
            }

            foreach (var version in Children)
            {
                // Parent is not serialized, so each loaded version is linked back here before its
                // own children are fixed up.
                version.Parent = this;
                version.FixupChildren();
            }

            // Deserialization goes through the setters, which call Set and mark the line modified,
            // so the flags are cleared once loading is done.
            IsModified = false;
        }

        /// <summary>
        /// Deletes the files of the line and of its versions.
        /// </summary>
        internal void Delete()
        {
            foreach (var version in Children)
            {
                version.Delete();
            }

            var path = FileManager.GetFilePath(LineFileNameId);
            // The line's own file is deleted only when the FileManager returns a path for its id.
            if (path != null)
            {
                FileManager.DeleteFile(path);
            }
        }

        private void Set<T>(ref T field, T value)
        {
            // Equality uses object.Equals, so an equal value leaves the line unmodified.
            if (!Equals(field, value))
            {
                field = value;
                IsModified = true;
            }
        }
    }

    /// <summary>
    /// The acquisition parameters of a line.
    /// </summary>
    public class LineAcquisitionParameters
    {
    }

    /// <summary>
    /// The legal parameters of a line.
    /// </summary>
    public class LineLegalParameters
    {
    }

    /// <summary>
    /// The survey parameters of a line.
    /// </summary>
    public class LineSurveyParameters
    {
    }
}
