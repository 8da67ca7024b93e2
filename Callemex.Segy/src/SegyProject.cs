/*
 * Manages a seismic project rooted at one directory. A lazily built FileManager maps integer ids
 * to survey and template files, and the project keeps two in-memory lists: surveys paired with a
 * recorded id, and templates held as tuples of template, folder type, file type, name and id.
 * Initialize must run first: it validates the path, resets all state, registers the default
 * folders, loads templates and then surveys. Survey removals are queued and applied to disk only
 * by Save, which then saves each survey, reconciles ids, copies each survey file's Windows access
 * rules onto its line folder and saves the FileManager last. The SanityCheck methods re-initialize
 * the project on a given root and walk from survey to line, version and data type, turning
 * failures into ArgumentException.
 */
#define CODE_ANALYSIS

namespace Callemex.Segy
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.Xml.Serialization;
    using Callemex.Xml.Serialization;
    using Callemex.Segy.Template;
    using Callemex.Segy.Properties;

    /// <summary>
    /// Class representing the segy project.  Adds support for Permissions based on the Directory
    /// where the files are actually stored
    /// </summary>
    public class SegyProject : ISegyProject
    {
        #region Fields

        /// <summary>
        /// Empty until Initialize assigns it. The FileManager getter reads it only when it builds a
        /// new manager, so a manager that already exists keeps the root it was built with.
        /// </summary>
        private string _rootDirectory = string.Empty;

        /// <summary>
        /// Each pair holds a survey and the id the project last recorded for it. Item2 can differ
        /// from the survey's own SurveyFileNameId until UpdateSurveyFileId reconciles them after a
        /// save. Negative values are placeholders for surveys that have no file record yet.
        /// </summary>
        private Collection<Tuple<SegySurvey2D, int>> _children;

        /// <summary>
        /// Surveys taken out by Remove wait here until Save, where DeleteSurveys deletes their
        /// files and clears the list. Reset also clears it.
        /// </summary>
        internal Collection<Tuple<SegySurvey2D, int>> _deletedSurveys = new Collection<Tuple<SegySurvey2D, int>>();

        /// <summary>
        /// Item1 is the template, Item2 is user or built-in folder type, Item3 is 2D or 3D file
        /// type, Item4 is the name used by every lookup by string, and Item5 is the FileManager
        /// file id. Tuples are immutable, so each change replaces the whole entry.
        /// </summary>
        internal List<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>> _templates =
            new List<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>>();
        #endregion

        #region Publics

        /// <summary>
        /// Wraps a two-name list in a ReadOnlyCollection, so callers cannot add or remove names
        /// through this reference.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public static readonly ReadOnlyCollection<string> ReservedDataTypeNames =
            new ReadOnlyCollection<string>(
                new Collection<string>
                {
                    "Time",
                    "Depth",
                });

        // this could actually be a map of regex to ZDomain
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public static readonly IEnumerable<NameDomain> PredefinedNameToDomainMatching =
            new ReadOnlyCollection<NameDomain>(
                new Collection<NameDomain>
                {
                    new NameDomain("Amplitudes"),
                    new NameDomain("Envelope"),
                    new NameDomain("Frequency"),
                    new NameDomain("Hilbert"),
                    new NameDomain("Phase"),
                    new NameDomain("Velocity"),
                    new NameDomain("Isochron"),
                    new NameDomain("Isopach", ZDomainType.Depth),
                    new NameDomain("Coherency"),
                    new NameDomain("Inversion"),
                    new NameDomain("ParaPhase"),
                    new NameDomain("AverageEnergy"),
                    new NameDomain("AmplitudesDepth", ZDomainType.Depth),
                    new NameDomain("Edge-Detection"),
                    new NameDomain("AmplitudesGatherTime"),
                    new NameDomain("AmplitudesGatherDepth", ZDomainType.Depth),
                    new NameDomain("HilbertGatherTime"),
                    new NameDomain("HilbertGatherDepth", ZDomainType.Depth),
                    new NameDomain("Confidence"),
                    new NameDomain("PickOrder"),
                    new NameDomain("PickStatus"),
                    new NameDomain("PickType"),
                    new NameDomain("ConfidenceDepth", ZDomainType.Depth),
                    new NameDomain("PickOrderDepth", ZDomainType.Depth),
                    new NameDomain("PickStatusDepth",  ZDomainType.Depth),
                    new NameDomain("PickTypeDepth",  ZDomainType.Depth)
                });


        #region Project Properties

        /// <summary>
        /// The internal setter changes only the string. An existing FileManager keeps its old root
        /// until Reset discards it.
        /// </summary>
        public string RootDirectoryName
        {
            get => _rootDirectory;

            internal set => _rootDirectory = value;
        }

        /// <summary>
        ///     Gets a list of SegySurvey2D names
        /// </summary>
        [XmlIgnore]
        public Collection<string> SurveyNames =>
            new Collection<string>(Children.Select(c => c.Item1.Name).ToList());

        /// <summary>
        /// Survey Add and Remove set this to true; Initialize, Reset and Save clear it. Template
        /// operations never touch it.
        /// </summary>
        [XmlIgnore]
        public bool IsModified { get; internal set; }

        // file and folder managers can not be serialized.
        public FileManager FileManager
        {
            // Lazy creation uses whatever _rootDirectory holds at that moment. Before Initialize,
            // that is the empty string.
            get
            {
                if (_fileManager == null)
                {
                    _fileManager = new FileManager(_rootDirectory);
                }

                return _fileManager;
            }
        }

        /// <summary>
        /// Internal so that survey Add can test for an existing manager without calling the getter,
        /// which would create one.
        /// </summary>
        internal FileManager _fileManager;

        [XmlIgnore]
        internal Collection<Tuple<SegySurvey2D, int>> Children
        {
            // Created on first access; Reset clears it only if it already exists.
            get
            {
                if (_children == null)
                {
                    _children = new Collection<Tuple<SegySurvey2D, int>>();
                }

                return _children;
            }
        }

        #endregion

        #region Survey

        /// <summary>
        /// Resets teh state of the parent object.
        /// </summary>
        /// <param name="path">Directory to read or write to.</param>
        public void Initialize(string path)
        {
            // The path is trimmed and checked before Reset runs, so the current state is cleared
            // only after both utility checks have returned.
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            path = path.Trim();
            Callemex.IO.Utility.CheckDirectoryPathLength(path);
            Callemex.IO.Utility.CheckDirectoryPathExists(path);

            // Reset must come before assigning the root, because it empties _rootDirectory and
            // drops the manager. The FileManager access just below then builds a fresh manager on
            // the new path.
            Reset();

            _rootDirectory = path;

            // this creates the default directories.
            FileManager.GetFolderId(GetSurveyGroupPath(), FolderDataType.SegySurvey);
            // Both template folder types are registered here because InitializeTemplates only
            // loads templates from folders the FileManager already records.
            FileManager.GetFolderId(SegyTemplate.DefaultTemplateFolder, FolderDataType.SegyTemplate);
            FileManager.GetFolderId(GetTemplateGroupPath(), FolderDataType.SegyUserTemplate);

            // Templates are loaded before surveys. Surveys go through Add, which sets IsModified,
            // so the flag is cleared once both loads are done.
            InitializeTemplates();

            LoadSurveys();
            IsModified = false;
        }

        /// <summary>
        /// Checks only that the survey group folder and the user template folder exist under the
        /// given path. It reads no FileManager records and does not look at the built-in template
        /// folder.
        /// </summary>
        public bool IsInitialized(string path)
        {
            var surveyGroupPath = GetSurveyGroupPath(path);
            var templateGroupPath = GetTemplateGroupPath(path);

            return Directory.Exists(surveyGroupPath) && Directory.Exists(templateGroupPath);
        }

        /// <summary>
        ///     Returns the templates filtered by user templates and 2D/3D template type.
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<SegyTemplate> GetTemplates(bool userTemplatesOnly, FileDataType templateType)
        {
            // Delegates to the static overload, applied to this project's template list.
            return GetTemplates(_templates, userTemplatesOnly, templateType);
        }

        public Collection<string> GetTemplateNames(bool userTemplatesOnly, FileDataType templateType,
            bool includeGatherTemplates)
        {
            // Delegates to the static overload, applied to this project's template list.
            return GetTemplateNames(_templates, userTemplatesOnly, templateType, includeGatherTemplates);
        }

        /// <summary>
        /// Loads every survey file recorded in the FileManager that is not yet paired in Children.
        /// Record entries whose file is missing, or whose content cannot be read or added, are
        /// deleted. Returns a snapshot of all surveys held.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public ReadOnlyCollection<ISegySurvey2D> LoadSurveys()
        {
            // Add sets IsModified on every loaded survey, so the earlier value is saved here and
            // restored at the end. Loading therefore does not count as a change.
            var changed = IsModified;
            var garbage = new Collection<FileData>();

            foreach (var file in FileManager.Files.Where(f => f.FileType == FileDataType.SegySurvey))
            {
                // A record is skipped when its id already appears as Item2 of a pair, so calling
                // this twice does not load the same survey twice.
                var alreadyLoaded = Children.FirstOrDefault(c => c.Item2 == file.Id);
                if (alreadyLoaded == null)
                {
                    var path = GetFilePath(file.Id);
                    if (File.Exists(path))
                    {
                        try
                        {
                            var surveyDeserialized = path.Read<SegySurvey2D>();

                            // A file whose survey name matches one already held is skipped without
                            // error. It is not treated as garbage, so its record stays.
                            var doublicateNamedItem = Children.FirstOrDefault(s => s.Item1.Name == surveyDeserialized.Name);
                            // do not insert existing items
                            if (doublicateNamedItem == null)
                            {
                                surveyDeserialized.Project = this;

                                // Add throws on an invalid name. The catch below then treats the
                                // file as garbage, and its record is deleted.
                                Add(surveyDeserialized);

                                surveyDeserialized.IsModified = false;
                            }
                        }
                        catch (Exception)
                        {
                            // we cannot do anything about partialy deserialysed surveys
                            // just gather them into one list to clear afterwards
                            garbage.Add(file);
                        }
                    }
                    else
                    {
                        // A recorded survey whose file is missing on disk also has its record
                        // removed.
                        garbage.Add(file);
                    }
                }
            }

            // now clear garbage
            foreach (var file in garbage)
            {
                // Deletion waits until the loop over FileManager.Files has finished, so the
                // sequence being enumerated is not changed during iteration.
                FileManager.DeleteFileEntry(file);
            }

            IsModified = changed;

            // The returned list is a copy, so later Add or Remove calls do not change it.
            return new ReadOnlyCollection<ISegySurvey2D>(Children.Select(c => c.Item1).ToList<ISegySurvey2D>());
        }

        /// <summary>
        /// Matches on the survey's current SurveyFileNameId, not on the recorded Item2. An unknown
        /// id throws ArgumentException.
        /// </summary>
        public ISegySurvey2D GetSurvey(int surveyId)
        {
            var survey = Children.Where(s => s.Item1.SurveyFileNameId == surveyId).Select(s => s.Item1).FirstOrDefault();
            if (survey == null)
            {
                throw new ArgumentException(Callemex.Properties.Resources.InvalidSurveyId, "surveyId");
            }

            return survey;
        }

        /// <summary>
        /// A null survey is ignored without error. Checks run in this order: name validity,
        /// duplicate name, then the concrete SegySurvey2D type. A failing check leaves Children
        /// unchanged.
        /// </summary>
        public void Add(ISegySurvey2D segySurvey)
        {
            if (segySurvey.IsNotNull())
            {
                if (!SegyValidator.IsSegyObjectNameValid(segySurvey.Name))
                {
                    throw new ArgumentException(Callemex.Segy.Properties.Resources.SurveyNameIsInvalid,
                                                Callemex.Segy.Properties.Resources.SegySurveyMessage);
                }

                if (Children.Any(n => n.Item1.Name == segySurvey.Name))
                {
                    throw new ArgumentException(Callemex.Segy.Properties.Resources.SurveyNameIsDuplicate,
                                                Callemex.Segy.Properties.Resources.SegySurveyMessage);
                }

                var surveyItem = (segySurvey as SegySurvey2D);

                if (surveyItem == null)
                {
                    throw (new InvalidCastException(Callemex.Segy.Properties.Resources.ParameterIsNotSegySurvey2D));
                }

                surveyItem.Project = this;

                // if FileManager is not initialize we delay file name id request to the save time.

                if (surveyItem.SurveyFileNameId <= 0 && _fileManager != null)
                {
                    // A real file id is requested only when a manager already exists. Otherwise
                    // the survey keeps its id until save time.
                    surveyItem.SurveyFileNameId = FileManager.GetFileId(SegySurvey2D.DefaultFileName, FolderDataType.SegySurvey,
                                                                      FileDataType.SegySurvey, true);
                }

                // A survey without a usable file record gets a placeholder that is unique and
                // below every recorded id. For example, ids {5, -100} give min(-100, 0) - 1 =
                // -101, and ids {3, 7} give min(3, 0) - 1 = -1. An empty list gives -100.
                if (surveyItem.SurveyFileNameId <= 0 || GetFile(surveyItem.SurveyFileNameId) == null)
                {
                    if (Children.Count > 0)
                    {
                        surveyItem.SurveyFileNameId = Math.Min(Children.Min(l => l.Item2), 0) - 1;
                    }
                    else
                    {
                        surveyItem.SurveyFileNameId = -100;
                    }
                }

  
                // The pair stores the id as it is now. If saving later changes the survey's id,
                // UpdateSurveyFileId replaces the pair.
                Children.Add(new Tuple<SegySurvey2D, int>(surveyItem, surveyItem.SurveyFileNameId));

                IsModified = true;
            }
        }

        /// <summary>
        /// Registers the template and writes its file in one step. If writing fails, both the
        /// FileManager record and the list entry are removed before the exception is rethrown, so
        /// no unsaved template stays listed.
        /// </summary>
        public void AddAndSave(SegyTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template", Resources.ArgumentNullException);
            }

            if (!Directory.Exists(RootDirectoryName))
            {
                throw new InvalidDataException(Callemex.Properties.Resources.SeismicRootDirectoryPathDoesNotExist);
            }

            var id = Add(template);

            var path = GetFilePath(id);
            try
            {
                template.SaveAs(path);
            }
            catch (Exception)
            {
                // The record may already be gone, so a null result is skipped.
                var file = GetFile(id);

                if (file.IsNotNull())
                {
                    FileManager.DeleteFileEntry(file);
                }

                // we cannot leave record of templates that were not saved.
                var templateToFind = _templates.FirstOrDefault(ts => ts.Item1 == template);

                if (templateToFind != null)
                {
                    _templates.Remove(templateToFind);
                }

                throw;
            }
        }

        /// <summary>
        /// Registers a new template in the FileManager and the list without writing its file, and
        /// returns the new file id. Duplicates are detected by comparing template names, and a
        /// duplicate throws ArgumentException after the null, blank-name and root-directory checks.
        /// </summary>
        public int Add(SegyTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template", Resources.ArgumentNullException);
            }

            if (string.IsNullOrWhiteSpace(template.Name))
            {
                throw new InvalidDataException(Callemex.Properties.Resources.CannotSaveNullOrBlankFile);
            }

            if (!Directory.Exists(RootDirectoryName))
            {
                throw new InvalidDataException(Callemex.Properties.Resources.SeismicRootDirectoryPathDoesNotExist);
            }

            var templateData = GetTemplate(template);

            if (templateData == null)
            {
                // The 3D flag picks the file type and the user flag picks the folder type and the
                // default file name. For example, a user 3D template gets SegyTemplate3D in the
                // SegyUserTemplate folder.
                var fileType = template.Is3D ? FileDataType.SegyTemplate3D : FileDataType.SegyTemplate2D;
                var folderType = template.IsUserTemplate ? FolderDataType.SegyUserTemplate : FolderDataType.SegyTemplate;

                var fileName = template.IsUserTemplate
                                    ? SegyTemplate.DefaultUserTemplateFileName
                                    : SegyTemplate.DefaultFileName;
                var id = FileManager.GetFileId(fileName, folderType, fileType, true);

                templateData = new Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>(
                    template, 
                    folderType,
                    fileType,
                    template.Name,
                    id);

                _templates.Add(templateData);

                return id;
            }

            throw new ArgumentException(Resources.TemplateNameIsDuplicate, "template");
        }

        /// <summary>
        /// Filters the tuples by folder and dimension. For example, userTemplatesOnly true with
        /// SegyTemplate2D keeps only user 2D entries, while Any keeps both dimensions. Any other
        /// FileDataType throws, and the default predicate drops tuples whose Item3 is not a
        /// template type.
        /// </summary>
        internal static ReadOnlyCollection<SegyTemplate> GetTemplates(
            List<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>> templates, 
            bool userTemplatesOnly, 
            FileDataType templateType)
        {
            var folderPredicate = new Func<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>, bool>(t => true);
            var fileTypePredicate = new Func<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>, bool>(
                t => t.Item3 == FileDataType.SegyTemplate2D || t.Item3 == FileDataType.SegyTemplate3D);

            if (userTemplatesOnly)
            {
                folderPredicate = t => t.Item2 == FolderDataType.SegyUserTemplate;
            }

            switch (templateType)
            {
                // FileDataType.Any means both 2D and 3D. Any other type that is not a template
                // throws.
                case FileDataType.Any:
                    break;
                case FileDataType.SegyTemplate2D:
                case FileDataType.SegyTemplate3D:
                    // The lambda captures the parameter, so it matches only the one requested
                    // dimension.
                    fileTypePredicate = t => t.Item3 == templateType;
                    break;
                default:
                    throw new ArgumentException(Resources.InvalidTemplateType, "templateType");
            }

            return new ReadOnlyCollection<SegyTemplate>(
                templates
                .Where(folderPredicate)
                .Where(fileTypePredicate)
                .Select(t => t.Item1)
                .ToList());
        }

        /// <summary>
        /// Rebuilds the list from FileManager records and disk. A template added with Add but never
        /// written to its file is dropped by LoadSegyTemplates, and its record is deleted.
        /// </summary>
        public void RefreshTemplates()
        {
            this._templates.Clear();
            this.InitializeTemplates();
        }

        /// <summary>
        /// Uses the same folder and dimension filters as GetTemplates but returns the recorded
        /// names in Item4. When includeGatherTemplates is false, templates whose IsPreStack is set
        /// are left out.
        /// </summary>
        internal static Collection<string> GetTemplateNames(
            List<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>> templates, 
            bool userTemplatesOnly,
            FileDataType templateType, 
            bool includeGatherTemplates)
        {
            var folderPredicate = new Func<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>, bool>(t => true);
            var fileTypePredicate = new Func<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>, bool>(
                t => t.Item3 == FileDataType.SegyTemplate2D || t.Item3 == FileDataType.SegyTemplate3D);

            if (userTemplatesOnly)
            {
                folderPredicate = t => t.Item2 == FolderDataType.SegyUserTemplate;
            }

            switch (templateType)
            {
                case FileDataType.Any:
                    break;
                case FileDataType.SegyTemplate2D:
                case FileDataType.SegyTemplate3D:
                    fileTypePredicate = t => t.Item3 == templateType;
                    break;
                default:
                    throw new ArgumentException(Resources.InvalidTemplateType, "templateType");
            }

            if (includeGatherTemplates)
            {
                return
                    new Collection<string>(
                        templates
                        .Where(folderPredicate)
                        .Where(fileTypePredicate)
                        .Select(t => t.Item4)
                        .ToList());
            }

            return
                new Collection<string>(
                    templates
                    .Where(folderPredicate)
                    .Where(fileTypePredicate)
                    .Where(t => !t.Item1.IsPreStack)
                    .Select(t => t.Item4)
                    .ToList());
        }

        /// <summary>
        /// <see cref="SetSurveyPermission(string,string,Callemex.Segy.AccessRight)" />
        /// </summary>
        /// <param name="account"></param>
        /// <param name="right"></param>
        public void SetSurveyGroupPermission(string account, AccessRight right)
        {
              // Applies an inheriting rule to the survey group directory, so it reaches the files
              // and folders below it.
              SetDirectoryPermission(GetSurveyGroupPath(), account, right);
        }

        /// <summary>
        /// <see cref="SetSurveyPermission(string,string,Callemex.Segy.AccessRight)" />
        /// </summary>
        /// <param name="account"></param>
        public void RemoveSurveyGroupPermission(string account)
        {
            RemoveDirectoryPermission(GetSurveyGroupPath(), account);
        }

        public ICollection<SegyAccessRule> GetSurveyGroupPermissions()
        {
            return GetDirectoryPermissions(GetSurveyGroupPath());
        }

        private string GetSurveyGroupPath()
        {
            return GetSurveyGroupPath(_rootDirectory);
        }

        /// <summary>
        /// Combines the root with the directory part of the default survey file name, the same
        /// folder Initialize registers for surveys.
        /// </summary>
        private static string GetSurveyGroupPath(string rootDirectory)
        {
            return Path.Combine(rootDirectory, Path.GetDirectoryName(SegySurvey2D.DefaultFileName));
        }

        /// <summary>
        /// <see cref="SetSurveyPermission(string,string,Callemex.Segy.AccessRight)" />
        /// </summary>
        /// <param name="account"></param>
        /// <param name="right"></param>
        public void SetTemplateGroupPermission(string account, AccessRight right)
        {
            SetDirectoryPermission(GetTemplateGroupPath(), account, right);
        }

        /// <summary>
        /// <see cref="SetSurveyPermission(string,string,Callemex.Segy.AccessRight)" />
        /// </summary>
        /// <param name="account"></param>
        public void RemoveTemplateGroupPermission(string account)
        {
            RemoveDirectoryPermission(GetTemplateGroupPath(), account);
        }

        public ICollection<SegyAccessRule> GetTemplateGroupPermissions()
        {
            return GetDirectoryPermissions(GetTemplateGroupPath());
        }

        /// <summary>
        /// Project-level rules are set on the root directory itself and inherit to everything
        /// beneath it.
        /// </summary>
        public void SetProjectPermission(string account, AccessRight right)
        {
            SetDirectoryPermission(_rootDirectory, account, right);
        }

        public void RemoveProjectPermission(string account)
        {
            RemoveDirectoryPermission(_rootDirectory, account);
        }

        public ICollection<SegyAccessRule> GetProjectPermissions()
        {
            return GetDirectoryPermissions(_rootDirectory);
        }


        private string GetTemplateGroupPath()
        {
            return GetTemplateGroupPath(_rootDirectory);
        }

        /// <summary>
        /// Resolves to the user template folder only; the built-in template folder has no
        /// group-level permission methods here.
        /// </summary>
        private static string GetTemplateGroupPath(string rootDirectory)
        {
            return Path.Combine(rootDirectory, SegyTemplate.DefaultUserTemplateFolder);
        }

        /// <summary>
        ///     Sets a permission on a survey object specified by the account name.  This will
        ///     override any permissions that previously existed.  This permission will apply
        ///     to the header files, the segy files and any other file in the survey folder.
        /// </summary>
        /// <param name="surveyName">
        ///     The survey folder name to which this account should have access. <see cref="SegySurvey2D" />
        /// </param>
        /// <param name="account">
        ///     ______ %DOMAIN%\Account ______    Windows Active Directory security account name
        ///     preceded by the domain name (you can use USER asthe domain to use a local machine account).
        /// </param>
        /// <param name="right">
        ///     ______ right object ______ Right associated with this account
        /// </param>
        public void SetSurveyPermission(string surveyName, string account, AccessRight right)
        {
            // Throws ArgumentNullException for an unknown name. The rule is written to the survey
            // file found through the recorded Item2 id, and then mirrored onto the survey's line
            // folder.
            var tuple = GetInternalSurvey(surveyName);

            SetFilePermission(GetFilePath(tuple.Item2), account, right);

            SynchronizePermissions(tuple);
        }

        /// <summary>
        ///     Removes a single permission based on the account name.  This removal applies to
        ///     all files in that survey folder.
        /// </summary>
        /// <param name="surveyName">
        ///     The survey folder name to which this account no longer has access. <see cref="SegySurvey2D" />
        /// </param>
        /// <param name="account">
        ///     ______ %DOMAIN%\Account ______    Windows Active Directory security account name
        ///     preceded by the domain name (you can use USER asthe domain to use a local machine account).
        /// </param>
        public void RemoveSurveyPermission(string surveyName, string account)
        {
            var tuple = GetInternalSurvey(surveyName);

            // After the rule is purged from the file, synchronizing removes it from the line
            // folder too.
            RemoveFilePermission(GetFilePath(tuple.Item2), account);

            SynchronizePermissions(tuple);
        }

        /// <summary>
        /// Gets a list of permissions set on a specific survey.
        /// </summary>
        /// <param name="surveyName"><see cref="SegySurvey2D" /></param>
        /// <returns>List of permissions for a Survey.</returns>
        public ICollection<SegyAccessRule> GetSurveyPermissions(string surveyName)
        {
            var tuple = GetInternalSurvey(surveyName);
            // Reads only the explicit Allow rules on the survey file, as mapped by
            // GetFilePermissions.
            return GetFilePermissions(GetFilePath(tuple.Item2));
        }

        private Tuple<SegySurvey2D, int> GetInternalSurvey(string surveyName)
        {
            // Lookup is by name. A miss throws ArgumentNullException, not ArgumentException.
            var tuple = Children.FirstOrDefault(s => s.Item1.Name == surveyName);
            if (tuple == null)
            {
                throw new ArgumentNullException("surveyName", Resources.SurveyIsNull);
            }
            return tuple;
        }

        public void SetTemplatePermission(string templateName, string account, AccessRight right)
        {
            // The file is resolved through the recorded template name. An unknown name throws
            // ArgumentNullException.
            SetFilePermission(GetUnderlyingTemplateFile(templateName), account, right);
        }

        public void RemoveTemplatePermission(string templateName, string account)
        {
            RemoveFilePermission(GetUnderlyingTemplateFile(templateName), account);
        }

        public ICollection<SegyAccessRule> GetTemplatePermissions(string templateName)
        {
            return GetFilePermissions(GetUnderlyingTemplateFile(templateName));
        }

        /// <summary>
        /// Purging first removes every existing rule for the account, including deny rules. The
        /// account then holds exactly one Allow rule for the translated right. File rules carry no
        /// inheritance flags.
        /// </summary>
        private static void SetFilePermission(string file, string account, AccessRight right)
        {
            ChangeFilePermission(
                file,
                security =>
                    {
                        // Remove any existing access rules for this user
                        // In order to overwrite them with new access rules
                        security.PurgeAccessRules(new NTAccount(account));

                        // Tranlsate right to the Operating System right type
                        var rights = TranslateRights(right);

                        // Add the new access rule for this user
                        security.AddAccessRule(new FileSystemAccessRule(account, rights, AccessControlType.Allow));
                    });
        }

        /// <summary>
        /// Purges every rule for the account and adds none, which leaves that account with no
        /// explicit access to the file.
        /// </summary>
        private static void RemoveFilePermission(string file, string account)
        {
            ChangeFilePermission(
                file,
                security =>
                {
                    // Remove any existing access rules for this user
                    // In order to overwrite them with new access rules
                    security.PurgeAccessRules(new NTAccount(account));
                });
        }

        /// <summary>
        /// A read-modify-write of the file's ACL. The handler edits only the in-memory copy, and
        /// nothing changes on disk until SetAccessControl writes it back.
        /// </summary>
        private static void ChangeFilePermission(string path, Action<FileSecurity> handler)
        {
            var security = File.GetAccessControl(path);
            
            handler(security); // User custom file permission handler

            File.SetAccessControl(path, security);
        }

        /// <summary>
        /// Passes includeExplicit true and includeInherited false, so only rules set directly on
        /// the file are read. Deny rules are dropped, and each remaining right is reduced to Read,
        /// Modify or FullControl.
        /// </summary>
        private static ICollection<SegyAccessRule> GetFilePermissions(string path)
        {
            return
                File
                    .GetAccessControl(path)
                    .GetAccessRules(true, false, typeof(NTAccount))
                    .Cast<FileSystemAccessRule>()
                    .Where(rule => rule.AccessControlType == AccessControlType.Allow)
                    .Select(rule => new SegyAccessRule(rule.IdentityReference.Value, TranslateRights(rule.FileSystemRights)))
                    .ToList();
        }


        //Directory permissions

        private static void SetDirectoryPermission(string directory, string account, AccessRight right)
        {
            // Same purge-then-add as for files, but ContainerInherit and ObjectInherit with
            // PropagationFlags.None make the rule apply to the directory, its subfolders and its
            // files.
            ChangeDirectoryPermission(
                directory,
                security =>
                {
                    // Remove any existing access rules for this user
                    // In order to overwrite them with new access rules
                    security.PurgeAccessRules(new NTAccount(account));

                    // Tranlsate right to the Operating System right type
                    var rights = TranslateRights(right);

                    // Add the new access rule for this user
                    security.AddAccessRule(
                        new FileSystemAccessRule(
                            account,
                            rights,
                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                            PropagationFlags.None,
                            AccessControlType.Allow));
                });
        }

        private static void RemoveDirectoryPermission(string directory, string account)
        {
            ChangeDirectoryPermission(
                directory,
                security =>
                {
                    // Remove any existing access rules for this user
                    // In order to overwrite them with new access rules
                    security.PurgeAccessRules(new NTAccount(account));
                });
        }

        private static void ChangeDirectoryPermission(string directory, Action<DirectorySecurity> handler)
        {
            var security = Directory.GetAccessControl(directory);

            handler(security); // User custom file permission handler

            Directory.SetAccessControl(directory, security);
        }

        /// <summary>
        /// The directory counterpart of GetFilePermissions: explicit Allow rules only, with rights
        /// reduced the same way.
        /// </summary>
        private static ICollection<SegyAccessRule> GetDirectoryPermissions(string path)
        {
            return
                Directory.GetAccessControl(path)
                    .GetAccessRules(true, false, typeof(NTAccount))
                    .Cast<FileSystemAccessRule>()
                    .Where(rule => rule.AccessControlType == AccessControlType.Allow)
                    .Select(rule => new SegyAccessRule(rule.IdentityReference.Value, TranslateRights(rule.FileSystemRights)))
                    .ToList();
        }

        /// <summary>
        /// Turns the null returned by GetTemplatePath for an unknown name into an
        /// ArgumentNullException.
        /// </summary>
        private string GetUnderlyingTemplateFile(string templateName)
        {
            var file = GetTemplatePath(templateName);
            if (file == null)
            {
                throw new ArgumentNullException("templateName", Resources.TemplateNameNotFound);
            }
            return file;
        }

        // Rights translation code

        private static AccessRight TranslateRights(FileSystemRights rights)
        {
            if (rights == FileSystemRights.FullControl)
            {
                return AccessRight.FullControl;
            }
            if (rights.HasFlag(FileSystemRights.Modify))
            {
                return AccessRight.Modify;
            }
            return AccessRight.Read;
        }

        /// <summary>
        /// Read and any unlisted value both map to ReadAndExecute. The Modify mask contains every
        /// bit of FileSystemRights.Modify, so it maps back to Modify when read.
        /// </summary>
        private static FileSystemRights TranslateRights(AccessRight right)
        {
            switch (right)
            {
                case AccessRight.Modify:
                    return FileSystemRights.ReadAndExecute
                           | FileSystemRights.ReadData
                           | FileSystemRights.WriteData
                           | FileSystemRights.AppendData
                           | FileSystemRights.ReadExtendedAttributes
                           | FileSystemRights.WriteExtendedAttributes
                           | FileSystemRights.ExecuteFile
                           | FileSystemRights.DeleteSubdirectoriesAndFiles
                           | FileSystemRights.ReadAttributes
                           | FileSystemRights.WriteAttributes
                           | FileSystemRights.Delete
                           | FileSystemRights.ReadPermissions;
                case AccessRight.FullControl:
                    return FileSystemRights.FullControl;
                case AccessRight.Read:
                default:
                    return FileSystemRights.ReadAndExecute;
            }
        }

        // When SegyProject permissions are set their are also applied to each of the survey line folders
        private void SynchronizeSurveyPermissions()
        {
            // Runs during Save after UpdateSurveyFileId, so every Item2 used for the file path is
            // already up to date.
            foreach (var child in Children)
            {
                SynchronizePermissions(child);
            }
        }

        /// <summary>
        /// The file path comes from the recorded Item2, while the folder path comes from the
        /// survey's own id. GetSurveyLineFolderPath returns an empty string for unsaved surveys,
        /// and Directory.Exists of an empty string is false, so those are skipped.
        /// </summary>
        private void SynchronizePermissions(Tuple<SegySurvey2D, int> survey)
        {
            var surveyPath = GetFilePath(survey.Item2);
            var folderPath = GetSurveyLineFolderPath(survey.Item1);

            // If the folder path does not exist there is nothing to synchronize; nor is there
            // where the file system keeps no NTFS permissions (Mono on Unix).
            if (Directory.Exists(folderPath) && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SynchronizePermission(surveyPath, folderPath);
            }
        }

        /// <summary>
        /// The line folder is the survey file's path with its extension removed. For example, a
        /// file Surveys/North.xml maps to the folder Surveys/North. A survey with an id of 0 or
        /// below gets an empty string.
        /// </summary>
        internal string GetSurveyLineFolderPath(SegySurvey2D survey)
        {
            var folderPath = string.Empty;
            if (survey.SurveyFileNameId > 0)
            {
                var surveyPath = GetFilePath(survey.SurveyFileNameId);
                folderPath = Path.Combine(
                    Path.GetDirectoryName(surveyPath),
                    Path.GetFileNameWithoutExtension(surveyPath));
            }

            return folderPath;
        }

        // Syncronize the folder permission with the same as the Survey
        private static void SynchronizePermission(string surveyFilePath, string folderPath)
        {
            // Only propagate the Allow permissions to the folder
            var surveyPermissions = GetFilePermissions(surveyFilePath);
            // Both lists are read once before any change, and both loops compare against these
            // snapshots as (account, right) pairs.
            var folderPermissions = GetDirectoryPermissions(folderPath);

            // First remove directory permissions that do not exist in the file permissions
            foreach (var permission in folderPermissions)
            {
                // If the account name (ans therefore permission) no longer exists
                // remove the permission
                if (!surveyPermissions.Any(
                        x => x.AccountName == permission.AccountName && x.Right == permission.Right))
                {
                    // For example, with file {A: Modify} and folder {A: Read, B: Read}, both A and
                    // B are purged here. Because the second loop checks the old folder snapshot, A
                    // is then added back with Modify.
                    RemoveDirectoryPermission(folderPath, permission.AccountName);
                }
            }

            // Second add any account to the folder permissions
            foreach (var permission in surveyPermissions)
            {
                // If the account name (ans therefore permission) does not already exist 
                // add/update the permission
                if (!folderPermissions.Any(
                        x => x.AccountName == permission.AccountName && x.Right == permission.Right))
                {
                    // SetDirectoryPermission purges the account before adding, so the folder ends
                    // up with exactly the file's right for that account.
                    SetDirectoryPermission(folderPath, permission.AccountName, permission.Right);
                }
            }
        }
        #endregion

        #region Templates

        /// <summary>
        /// Matching is by reference. A survey of another type, or one not in Children, is ignored.
        /// Nothing is deleted on disk until Save processes _deletedSurveys.
        /// </summary>
        public void Remove(ISegySurvey2D segySurvey)
        {
            var concreteSegySurvey = segySurvey as SegySurvey2D;

            var item = Children.FirstOrDefault(c => c.Item1 == concreteSegySurvey);
            if (item != null)
            {
                Children.Remove(item);
                IsModified = true;

			    _deletedSurveys.Add(item);
            }
        }

        /// <summary>
        /// For now everytime the templates are removed they seem to be
        /// deleted as well. The root of the problem lies in the implementationm
        /// of the <see cref="FileManager"/> class. It will become more clear
        /// when we have time to try to understand this new custom file management
        /// system, which we will not use anymore in the newer version of the product.
        /// </summary>
        /// <param name="template"></param>
        public void Remove(SegyTemplate template)
        {
            // Unlike survey removal, this takes effect at once: the file on disk and its
            // FileManager record are deleted before the list entry is removed. IsModified is not
            // changed.
            var templateData = _templates.Where(t => t.Item1 == template).FirstOrDefault();
                
            if (templateData.IsNotNull())
            {
                // Delete file
                var file = GetFile(templateData.Item5);
                var path = GetFilePath(templateData.Item5);

                if (path != null && File.Exists(path))
                {
                    File.Delete(path);
                }

                if (file.IsNotNull())
                {
                    FileManager.DeleteFileEntry(file);
                }

                // Remove template data corresponding to 
                _templates.Remove(templateData);
            }
        }

        public void SaveExistingTemplate(SegyTemplate template)
        {
            SaveExistingTemplate(template, _templates, FileManager);
        }

        /// <summary>
        /// Finds the entry by the template's current name and writes the file to the recorded path.
        /// It then swaps in a tuple that holds the new template instance but keeps the old folder
        /// type, file type, recorded name and id. If SaveAs throws, the list is left unchanged.
        /// </summary>
        internal static void SaveExistingTemplate(
            SegyTemplate template, 
            List<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>> templates,
            FileManager fileManager)
        {
            var templateData = templates.FirstOrDefault(t => t.Item1.Name == template.Name);

            if (templateData == null)
            {
                throw new InvalidDataException(Callemex.Properties.Resources.TemplateNotInFileManager);
            }

            var path = fileManager.GetFilePath(templateData.Item5);

            if (string.IsNullOrWhiteSpace(path))
            {
                throw new InvalidDataException(Callemex.Properties.Resources.CannotSaveNullOrBlankFile);
            }

            template.SaveAs(path);

            // The tuple found by the first lookup is the one that is replaced.
            var oldTemplate = templateData;

            // delete the old one and create the new 
            // with the same folder and an id
            templates.Remove(oldTemplate);

            var templateNew = new Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>(
                template,
                oldTemplate.Item2,
                oldTemplate.Item3,
                oldTemplate.Item4,
                oldTemplate.Item5);

            templates.Add(templateNew);
        }

        public void RemoveTemplate(string name)
        {
            // Lookup uses the recorded name in Item4. An unknown name does nothing.
            var template = _templates.Where(t => t.Item4 == name).FirstOrDefault();

            if (template.IsNotNull())
            {
                Remove(template.Item1);
            }
        }
        
        public void UpdateTemplate(SegyTemplate template)
        {
            // Matches by reference, writes the file to its recorded path, then replaces the tuple
            // so that Item4 takes the template's current name. A template that is not in the list
            // is ignored.
            var templateOld = _templates.Where(t => t.Item1 == template).FirstOrDefault();
                
            if (templateOld.IsNotNull())
            {
                var file = GetFilePath(templateOld.Item5);

                template.SaveAs(file);

                _templates.Remove(templateOld);

                var templateNew = new Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>(
                    template,
                    templateOld.Item2,
                    templateOld.Item3,
                    template.Name,
                    templateOld.Item5);

                _templates.Add(templateNew);
            }
        }

        #endregion

        #region Commit

        [SuppressMessage("Microsoft.Globalization",
            "CA1303:Do not pass literals as localized parameters", MessageId = "System.Console.WriteLine(System.String)")]
        public void Save()
        {
            // Queued surveys are deleted first, while their files can still be read from disk.
            // Their folders are removed next.
            var deletedFolders = DeleteSurveys();

            DeleteSurveyFolders(deletedFolders);

            foreach (var child in Children)
            {
                // Saving a survey may give it a new file id, which the step below reconciles with
                // the pair's Item2.
                child.Item1.InternalSave();
            }

            // Ids must be reconciled before synchronizing permissions, because synchronizing
            // locates each survey file through Item2.
            UpdateSurveyFileId();

            // Syncronize the parent permissions onto the children. This means setting the same
            // permissions on the filesPath files as the project (this) level.
            SynchronizeSurveyPermissions();

            // The FileManager is saved last, so records created or deleted in the earlier steps
            // are written too.
            FileManager.InternalSave();
            IsModified = false;
        }

        #endregion

        /// <summary>
        /// Any failure in the chain is rethrown as an ArgumentException that carries only the
        /// original message. The original exception type and stack trace are not kept. The chain
        /// calls Initialize, so this project is reset and reloaded on rootPath as a side effect.
        /// </summary>
        public void SanityCheck(string rootPath, int surveyId, int lineId, int versionId, int dataTypeId)
        {
            try
            {
                var segyVersion = SanityCheckForSurveyLineVersion(rootPath, surveyId, lineId, versionId);

                SanityCheckForDataType(dataTypeId, segyVersion);
            }
            catch (Exception e)
            {
                throw (new ArgumentException(e.Message));
            }
        }

        internal SegyVersion SanityCheckForSurveyLineVersion(string rootPath, int surveyId, int lineId, int versionId)
        {
            // The folder and file checks on disk run before Initialize, so a missing structure
            // fails before the project's current state is reset.
            CheckInitialFoldersAndFiles(rootPath);

            Initialize(rootPath);

            var segySurvey = SanityCheckForSegySurvey2D(surveyId);

            SanityCheckForSegySurvey2DInitialFoldersAndFiles(segySurvey);

            var segyLine = SanityCheckForSegyLine(segySurvey, lineId);

            var version = SanityCheckForSegyVersion(segyLine, versionId);

            // After the survey, line and version are found, the version's geometry file must also
            // exist.
            FileManager.CheckFile(version.VersionGeometryPath);

            return version;
        }

        internal static void SanityCheckForDataType(int dataTypeId, SegyVersion segyVersion)
        {
            var dataType = SanityCheckForSegyDataType(segyVersion, dataTypeId);

            SanityCheckForSegyFilePath(dataType);
        }
      
        /// <summary>
        /// Checks three folder names written literally here, then asks the FileManager to validate
        /// the files under the root.
        /// </summary>
        internal static void CheckInitialFoldersAndFiles(string rootPath)
        {
            var folder = Path.Combine(rootPath, "Surveys");

            FileManager.CheckFolder(folder);

            folder = Path.Combine(rootPath, "Templates");

            FileManager.CheckFolder(folder);

            folder = Path.Combine(rootPath, "UserTemplates");

            FileManager.CheckFolder(folder);

            FileManager.ValidateFiles(rootPath);
        }

        internal static void SanityCheckForSegySurvey2DInitialFoldersAndFiles(ISegySurvey2D segySurvey2D)
        {
            // A survey that is not a SegySurvey2D throws an ArgumentException with an empty
            // message.
            var concreteSegySurvey2D = segySurvey2D as SegySurvey2D;

            if (concreteSegySurvey2D == null)
            {
                throw new ArgumentException(string.Empty);
            }

            // Checks three FileManager record files under the survey's own FileManager root.
            FileManager.CheckFile(Path.Combine(concreteSegySurvey2D.FileManager._rootDirectory, "FileData.xml"));
            FileManager.CheckFile(Path.Combine(concreteSegySurvey2D.FileManager._rootDirectory, "FolderData.xml"));
            FileManager.CheckFile(Path.Combine(concreteSegySurvey2D.FileManager._rootDirectory, "MaxIdRecords.xml"));
        }

        internal ISegySurvey2D SanityCheckForSegySurvey2D(int surveyId)
        {
            // Only ArgumentNullException is converted here. The ArgumentException that GetSurvey
            // throws for an unknown id passes through unchanged.
            try
            {
                return GetSurvey(surveyId);
            }
            catch (ArgumentNullException)
            {
                throw new ArgumentException(string.Empty);
            }
        }

        internal static ISegyLine SanityCheckForSegyLine(ISegySurvey2D segysurvey2D, int lineId)
        {
            try
            {
                // A failure to load the line becomes an ArgumentException whose message is the
                // survey name.
                return segysurvey2D.LoadLine(lineId);
            }
            catch (Exception)
            {
                throw new ArgumentException(segysurvey2D.Name);
            }
        }

        internal static SegyVersion SanityCheckForSegyVersion(ISegyLine segyLine, int versionId)
        {
            try
            {
                // A failure becomes an ArgumentException whose message is the parent survey name
                // and the line name joined by a slash.
                return (SegyVersion)segyLine.GetVersion(versionId);
            }
            catch (Exception)
            {
                var item = (segyLine as SegyLine);
                throw new ArgumentException(item.Parent.Name + "/" + item.Name);
            }
        }

        internal static ISegyDataType SanityCheckForSegyDataType(SegyVersion segyVersion, int dataTypeId)
        {
            try
            {
                // A failure becomes an ArgumentException whose message is the version's
                // SurveyLineVersionName.
                return (SegyDataType)segyVersion.GetDataType(dataTypeId);
            }
            catch (Exception)
            {
                throw new ArgumentException(segyVersion.SurveyLineVersionName);
            }
        }

        internal static void SanityCheckForSegyFilePath(ISegyDataType segyDataType)
        {
            // Every SEG-Y file of the data type is checked; one that fails the check ends the
            // loop.
            foreach (var segyFile in segyDataType.Files)
            {
                FileManager.CheckFile(segyFile.SegyFilePath);
            }
        }

        /// <summary>
        /// Only queued surveys that were saved (recorded id above 0) and whose file still exists
        /// are handled. Each one is read fresh from disk, loaded and deleted, and its root folder
        /// is collected for DeleteSurveyFolders. The queue is cleared only after the loop finishes,
        /// so an exception leaves it intact.
        /// </summary>
        internal Collection<string> DeleteSurveys()
        {
            var folderPaths = new Collection<string>();
            foreach (var tuple in _deletedSurveys)
            {
                var surveyPath = GetFilePath(tuple.Item1.SurveyFileNameId);
                if (File.Exists(surveyPath) && tuple.Item2 > 0)
                {
                    var surveyToDelete = surveyPath.Read<SegySurvey2D>();
                    if (surveyToDelete != null)
                    {
                        surveyToDelete.Project = this;
                        surveyToDelete.Load();
                        surveyToDelete.Delete();
                        folderPaths.Add(surveyToDelete.GetSurveyRoot());
                    }
                }
            }

            _deletedSurveys.Clear();
            return folderPaths;
        }

        internal static void DeleteSurveyFolders(Collection<string> surveyFoldersToDelete)
        {
            foreach (var surveyFolder in surveyFoldersToDelete)
            {
                if (!string.IsNullOrWhiteSpace(surveyFolder))
                {
                    // Deletes recursively, including everything inside the survey folder. Blank
                    // paths are skipped.
                    Directory.Delete(surveyFolder, true);
                }
            }
        }

        internal string GetFilePath(int id)
        {
            // Thin wrapper over the FileManager lookup, which creates the manager if it does not
            // exist yet.
            return FileManager.GetFilePath(id);
        }

        internal FileData GetFile(int id)
        {
            // Returns null when no record has the id.
            return FileManager.Files.Where(f => f.Id == id).FirstOrDefault();
        }

        public string GetFolderPath(int id)
        {
            return FileManager.GetFolderPath(id);
        }

        internal FolderData GetFolder(int id)
        {
            // Uses First, so an unknown id throws InvalidOperationException instead of returning
            // null.
            return FileManager.Folders.Where(f => f.Id == id).First();
        }

        internal int GetFolderId(string folderPath, FolderDataType folderType)
        {
            return FileManager.GetFolderId(folderPath, folderType);
        }

        internal void Reset()
        {
            // The root is cleared first, so if no manager exists yet, the getter on the next line
            // builds one on the empty path before resetting it.
            _rootDirectory = string.Empty;

            FileManager.Reset();

            // Dropping the manager makes the next FileManager access build a new one on whatever
            // root is set by then.
            _fileManager = null;

            if (_children != null)
            {
                _children.Clear();
            }

            _deletedSurveys.Clear();
            _templates.Clear();

            IsModified = false;
        }

        #endregion

        #region Templates

        internal void InitializeTemplates()
        {
            // Loads into this project's list through its FileManager and root.
            InitializeTemplates(this.FileManager, this._templates, this._rootDirectory);
        }

        /// <summary>
        /// Registers the user template folder if it exists on disk but no folder of that type is
        /// recorded. User folders are loaded first, from recorded files and then by scanning disk
        /// for untracked files. Built-in folders load recorded files only. Every loader skips names
        /// already in the list, so the first template loaded for a name wins, and a user template
        /// shadows a built-in one with the same name.
        /// </summary>
        internal static void InitializeTemplates(
            FileManager manager,
            List<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>> templates,
            string rootDirectory)
        {
            var userTemplates = Path.Combine(rootDirectory, SegyTemplate.DefaultUserTemplateFolder);

            if (Directory.Exists(userTemplates))
            {
                if (manager.Folders.Where(f => f.FolderType == FolderDataType.SegyUserTemplate).Any() == false)
                {
                    manager.GetFolderId(userTemplates, FolderDataType.SegyUserTemplate);
                }
            }

            foreach (var folder in manager.Folders.Where(f => f.FolderType == FolderDataType.SegyUserTemplate))
            {
                var folderPath = manager.GetFolderPath(folder.Id);

                LoadSegyTemplates(manager, templates, folder.Id, FileDataType.SegyTemplate2D, folderPath);
                LoadTemplateFiles(templates, manager, folderPath, FileDataType.SegyTemplate2D);

                LoadSegyTemplates(manager, templates, folder.Id, FileDataType.SegyTemplate3D, folderPath);
                LoadTemplateFiles(templates, manager, folderPath, FileDataType.SegyTemplate3D);
            }

            foreach (var folder in manager.Folders.Where(f => f.FolderType == FolderDataType.SegyTemplate))
            {
                var folderPath = manager.GetFolderPath(folder.Id);

                LoadSegyTemplates(manager, templates, folder.Id, FileDataType.SegyTemplate2D, folderPath);
                LoadSegyTemplates(manager, templates, folder.Id, FileDataType.SegyTemplate3D, folderPath);
            }
        }

        /// <summary>
        /// Unlike the public Add, this takes the folder type from the argument and writes the file
        /// immediately. The file id is requested with the template's name rather than a default
        /// file name. A duplicate name throws ArgumentException before anything is requested or
        /// written.
        /// </summary>
        internal void Add(SegyTemplate template, bool isUserTemplate)
        {
            var templateData = GetTemplate(template);

            if (templateData == null)
            {
                var fileType = template.Is3D ? FileDataType.SegyTemplate3D : FileDataType.SegyTemplate2D;
                var folderType = isUserTemplate ? FolderDataType.SegyUserTemplate : FolderDataType.SegyTemplate;

                var id = FileManager.GetFileId(template.Name, folderType, fileType, false);

                ObjectSerialization.Write(GetFilePath(id), template);

                // when updating the user templates we must keep list updated.
                templateData = new Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>(
                    template,
                    folderType,
                    fileType,
                    template.Name,
                    id);

                _templates.Add(templateData);
            }
            else
            {
                throw new ArgumentException(Resources.TemplateNameIsDuplicate, "template");
            }
        }
 
        /// <summary>
        /// Scans the folder for files with the template extension and adds any template whose name
        /// is not listed yet and whose 3D flag matches the requested type. Files of the other
        /// dimension are picked up by the pass for that type, so each file is read in both passes.
        /// A missing folder returns without doing anything.
        /// </summary>
        private static void LoadTemplateFiles(
            List<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>> templates,
            FileManager manager,
            string folderPath, 
            FileDataType fileType)
        {
            if (!Directory.Exists(folderPath))
            {
                return;
            }

            var is3D = (fileType == FileDataType.SegyTemplate3D);

            var segyDefaultFileName = "*" + SegyTemplate.SegyTemplateFileExtension;

            foreach (var file in Directory.EnumerateFiles(folderPath, segyDefaultFileName))
            {
                var template = file.Read<SegyTemplate>();

                template.SetBigEndian(template.IsBigEndian);

                var loaded = templates.FirstOrDefault(t => t.Item4 == template.Name);

                // only process those which are not yet loaded,
                // we also should not load templates recorded as those of wrong dimensions.

                if (loaded == null && template.Is3D == is3D)
                {
                    var idPath = Path.GetFullPath(file);

                    var folderType = template.IsUserTemplate ? FolderDataType.SegyUserTemplate : FolderDataType.SegyTemplate;
                    // The full path is passed to GetFileId, and the folder type comes from the
                    // template's own user flag rather than from the folder it was found in.
                    var id = manager.GetFileId(idPath, folderType, fileType, false);

                    if (templates.Where(t => t.Item4 == template.Name).FirstOrDefault() == null)
                    {
                        loaded = new Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>(
                            template, 
                            folderType,
                            fileType,
                            template.Name, 
                            id);

                        templates.Add(loaded);
                    }
                }
            }
        }

        /// <summary>
        /// Instance overload used to scan one folder into this project's list.
        /// </summary>
        internal void LoadTemplateFiles(string folderPath, FileDataType fileType)
        {
            LoadTemplateFiles(this._templates, this.FileManager, folderPath, fileType);
        }

        /// <summary>
        /// Loads every recorded file of the given type in one folder. The path is built from the
        /// folder path and the file's name with extension. Records whose file is missing are
        /// collected and deleted after the loop, so the FileManager's Files sequence is not changed
        /// while it is being enumerated.
        /// </summary>
        internal static void LoadSegyTemplates(
            FileManager manager,
            List<Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>> templates,
            int folderId,
            FileDataType type,
            string folderPath)
        {
            var invalidFiles = new Collection<FileData>();

            foreach (var file in
                manager.Files.Where(f => f.FolderDataId == folderId && f.FileType == type))
            {
                var filePath = Path.Combine(folderPath, file.NameWithExtension);

                if (File.Exists(filePath))
                {
                    var template = filePath.Read<SegyTemplate>();

                    template.SetBigEndian(template.IsBigEndian);

                    var templateData =
                        templates.Where(t => t.Item4 == template.Name).FirstOrDefault();

                    if (templateData == null)
                    {
                        // The folder type is taken from the template itself, so it can differ from
                        // the type of the folder the file was found in.
                        var folderType = template.IsUserTemplate
                                            ? FolderDataType.SegyUserTemplate
                                            : FolderDataType.SegyTemplate;

                        templateData = new Tuple<SegyTemplate,FolderDataType,FileDataType,string,int>(
                            template,
                            folderType,
                            type,
                            template.Name, 
                            file.Id);

                        templates.Add(templateData);
                    }
                }
                else
                {
                    invalidFiles.Add(file);
                }
            }

            // delete the entries of template files that no longer exist.

            foreach (var file in invalidFiles)
            {
                manager.DeleteFileEntry(file);
            }
        }

        /// <summary>
        /// Matches on Item1.Name, the template's current name, while the lookups by string below
        /// match the recorded Item4.
        /// </summary>
        internal Tuple<SegyTemplate, FolderDataType, FileDataType, string, int> GetTemplate(SegyTemplate template)
        {
            var templateData = _templates.Where(t => t.Item1.Name == template.Name).FirstOrDefault();

            return templateData;
        }

        public SegyTemplate GetTemplate(string name)
        {
            var templateItem = _templates.Where(t => t.Item4 == name).FirstOrDefault();
            if (templateItem.IsNotNull())
            {
                return templateItem.Item1;
            }

            return null;
        }

        public SegyTemplate GetTemplate(int id)
        {
            var templateItem = _templates.Where(t => t.Item5 == id).FirstOrDefault();
            if (templateItem.IsNotNull())
            {
                return templateItem.Item1;
            }

            return null;
        }

        /// <summary>
        /// Returns -1 when no entry has the name.
        /// </summary>
        internal int GetTemplateId(string name)
        {
            var templateItem = _templates.Where(t => t.Item4 == name).FirstOrDefault();
            if (templateItem.IsNotNull())
            {
                return templateItem.Item5;
            }
            return -1;
        }

        /// <summary>
        /// Returns null when no entry has the name, which GetUnderlyingTemplateFile turns into an
        /// exception.
        /// </summary>
        internal string GetTemplatePath(string name)
        {
            var templateItem = _templates.Where(t => t.Item4 == name).FirstOrDefault();
            if (templateItem.IsNotNull())
            {
                return FileManager.GetFilePath(templateItem.Item5);
            }
            
            return null;
        }     

        /// <summary>
        /// Replaces the first entry that holds this exact template instance with a different id,
        /// keeping its other fields. An entry that already has the id, or no entry at all, leaves
        /// the list unchanged.
        /// </summary>
        internal void UpdateTemplateFileId(SegyTemplate templateItem, int id)
        {
            var template = _templates.Where(t => t.Item1 == templateItem && t.Item5 != id).FirstOrDefault();
            
            if (template.IsNotNull())
            {
                _templates.Remove(template);

                _templates.Add(new Tuple<SegyTemplate, FolderDataType, FileDataType, string, int>(
                    template.Item1, 
                    template.Item2, 
                    template.Item3, 
                    template.Item4, 
                    id));
            }
        }

        /// <summary>
        /// Collects the new id of every pair whose recorded Item2 differs from its survey's current
        /// id, such as a placeholder of -100 that became 12 after saving. For each one, the pair is
        /// replaced by (survey, new id). ToList takes the snapshot before Children changes, and
        /// replaced pairs move to the end of Children.
        /// </summary>
        internal void UpdateSurveyFileId()
        {
            // when we are requesting numbers from file Id
            // we must peform adjustment of ids after all surveys
            // and all templates are saved.

            foreach (var newId in
                Children.Where(s => s.Item2 != s.Item1.SurveyFileNameId).Select(t => t.Item1.SurveyFileNameId).ToList())
            {
                var item = Children.Where(s => s.Item1.SurveyFileNameId == newId).FirstOrDefault();
                if (item.IsNotNull())
                {
                    Children.Remove(item);

                    Children.Add(new Tuple<SegySurvey2D, int>(item.Item1, newId));
                }
            }
        }

        #endregion
    }
}
