using System;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using Callemex.Xml.Serialization;
using Callemex.ComponentModel;

namespace Callemex.Segy
{
	/// <summary>
	/// This class contains the master information for a 2D survey.
	/// Serializing this object will produce the .surveyml file
	/// The lines, and Segy versions are serialized separately.
	/// When a survey is saved, all lines, etc will be checked to see if IsModified has been set.
	/// Only the lines that are modified will be saved.  This also applies
	///  to the master .surveyml file.
	/// </summary>
	public class SegySurvey2D : Callemex.ComponentModel.PropertyChangedBase, ISegyObject, ISegySurvey2D
	{
		internal const string _surveyFolder = "Surveys";
		private const string _defaultFileName = "surveyName";
		private const string _fileExtension = ".surveyml";

		private ObservableCollection<NameIdItem> _lineNames;

		//These are the meta properties for the survey
		private string _name = string.Empty;
		private string _locator = string.Empty;
		private string _area = string.Empty;
		private string _crs = string.Empty;
		private string _description = string.Empty;
		private bool _isModified;
        private double _datum;
        private double _velocity;
        private DistanceUnit _unit;
        private int _navigationFileNameId;
        private int _surveyFileNameId;
        private string _navigationFilePath = string.Empty;
        private Collection<NameIdItem> _deletedLines;
        private FileManager _fileManager;
        private ObservableCollection<SegyLine> _children;
        private SegyProject _project;
        private bool _isValidated;

		#region constructors
		/// <summary>
		/// Creates a new instance of the segysurvey2d class.
		/// </summary>
		public SegySurvey2D()
		{
			// A freshly built or deserialized survey starts unmodified.
			IsModified = false;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the name of the survey.
		/// </summary>
        /// <exception cref="ArgumentException">Survey name is not valid.  Do not use dots or other special characters in the name</exception>
        /// <exception cref="ArgumentException">Project contains a survey with the same name</exception>
        public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				if (Name == value)
				{
					return;
				}
				if (!SegyValidator.IsSegyObjectNameValid(value))
				{
					throw new ArgumentException(Properties.Resources.SurveyNameIsInvalid);
				}
				if (Project.IsNotNull())
				{
					// Only other surveys in the project are checked. An unchanged name already
					// returned earlier.
					if ((from n in Project.Children where n.Item1.Name == value select n).Any())
					{
						throw new ArgumentException(Properties.Resources.SurveyNameIsDuplicate);
					}
				}
				IsModified = true;
				_name = value;
				NotifyOfPropertyChange(() => Name);
			}
		}

		/// <summary>
		/// Gets the lines of the survey that are currently loaded into memory.
		/// </summary>
		[XmlIgnore]
		public ReadOnlyCollection<ISegyLine> LoadedLines
		{
			get 
			{
				// This builds a new snapshot on every call, so changes to Children made later do
				// not appear in a list already returned.
				return new ReadOnlyCollection<ISegyLine>((from c in Children select (ISegyLine)c).ToList());
			}
		}
		
		
		/// <summary>
		/// Gets the IDs of the lines that are contained within this survey
		/// </summary>
		public ObservableCollection<NameIdItem> LineNames 
		{ 
			get 
			{ 
				return _lineNames ??(_lineNames = new ObservableCollection<NameIdItem>());
			}
			set
			{
				if (value != _lineNames)
				{
					IsModified = true;
					_lineNames = value;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether or not the IsModified is in the need to save state.
		/// </summary>
		[XmlIgnore]
		public bool IsModified 
		{ 
			get 
			{
				return _isModified;
			}
			//make this internal because it needs to be set when a child has changed by any of its decendents
			internal set 
			{
				_isModified = value;
				// Only false is pushed down to the children. Setting true marks the survey alone,
				// and IsBranchModified picks up changes made by descendants.
				if (!value)
				{
					//this is a special case where we need to propogate the "false" value 
					//when set away from the proper place.  When the survey is reporting that it
					//isn't modified, the children should not be modified either
					foreach (var child in Children)
					{
						child.IsModified = false;
					}
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether or not the IsModified is in the need to save
		///  state. This value is true if this object or 
		///  any of its decendent objects are true
		/// </summary>
		[XmlIgnore]
		public bool IsBranchModified
		{
			get
			{
				if (IsModified)
				{
					return true;
				}
				return (from item in Children
						where item.IsBranchModified
						select true).Any();
			}	
		}

		/// <summary>
		/// Gets or sets the descriptive locator for the survey
		/// </summary>
		public string Locator 
		{ 
			get
			{
				return _locator;
			}
			set
			{
				if (value != _locator)
				{
					IsModified = true;
					_locator = value;
					NotifyOfPropertyChange(() => Locator);
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of the geographic area
		/// </summary>
		public string GeographicArea 
		{ 
			get
			{
				return _area;
			}
			set
			{	
				if (value != _area)
				{
					IsModified = true;
					_area = value;
					NotifyOfPropertyChange(() => GeographicArea);
				}
			}
		}

		/// <summary>
		/// Gets or sets the coordinate reference system used for the survey.
		/// </summary>
		public string CRS
		{
			get
			{
				return _crs;
			}
			set
			{
				if (value != _crs)
				{
					IsModified = true;
					_crs = value;
					NotifyOfPropertyChange(() => CRS);
				}
			}
		}

		/// <summary>
		/// Gets or sets a description of the survey
		/// </summary>
		public string Description 
		{
			get
			{
				return _description;
			}
			set
			{
				if (value != _description)
				{
					IsModified = true;
					_description = value;
					NotifyOfPropertyChange(() => Description);
				}
			}
		}

        /// <summary>
        /// Gets or sets the reference datum for the survey.
        /// </summary>
        public double Datum
        {
            get
            {
                return _datum;
            }
            set
            {
                if (value != _datum)
                {
                    IsModified = true;
                    _datum = value;
                    NotifyOfPropertyChange(() => Datum);
                }
            }
        }

        /// <summary>
        /// Gets or sets the velocity at the surface of the water at the dataum.
        /// </summary>
        public double DatumVelocity
        {
            get
            {
                return _velocity;
            }
            set
            {
                if (value != _velocity)
                {
                    IsModified = true;
                    _velocity = value;
                    NotifyOfPropertyChange(() => DatumVelocity);
                }
            }
        }

        /// <summary>
        /// Gets or sets values indicating whether or not the datum and water velocity are in meters or feet
        /// </summary>
        public DistanceUnit DatumUnit
        {
            get
            {
                return _unit;
            }
            set
            {
                if (value != _unit)
                {
                    IsModified = true;
                    _unit = value;
                    NotifyOfPropertyChange(() => DatumUnit);
                }
            }
        }

        /// <summary>
        /// Gets or sets the location of the nav standup file. 
        /// This is a file that contains standup navigation..ie..the
        /// navigation for the first versions of all of the lines in the survey.
        /// Each time the file is specified, IsModified will be set.
        /// If the file path has not changed, IsModified will not be changed.
        /// </summary>
        /// <value>
        /// The file name of the nav standup file.
        /// </value>
        [XmlIgnore]
        public string NavigationFilePath
        {
            get
            {
                return _navigationFilePath;
            }
            set
            {
                if (value != _navigationFilePath)
                {
                    IsModified = true;
                    _navigationFilePath = value;
                    // A new navigation path clears its file id, so a new id is allocated on the
                    // next save.
                    _navigationFileNameId = 0;
                    NotifyOfPropertyChange(() => NavigationFilePath);
                }
            }
        }

        /// <summary>
        /// Gets or sets the nav standup file name id.
        /// </summary>
        public int NavigationFileNameId
        {
            get { return _navigationFileNameId; }
            set 
            { 
                _navigationFileNameId = value;
                IsModified = true;
            }
        }

        /// <summary>
        /// Gets or sets the survey file name id.  This is the file name Id
        /// of the "surveyName.surveyml", which contains the master survey information including
        /// the list of Ids of the lines contained in the survey.
        /// </summary>
        public int SurveyFileNameId
        {
            get { return _surveyFileNameId; }
            set
            {
                _surveyFileNameId = value;
                IsModified = true;
            }
        }


        internal Collection<NameIdItem> DeletedLines
        {
            get { return _deletedLines ?? (_deletedLines = new Collection<NameIdItem>()); }
            set { _deletedLines = value; }
        }

        internal FileManager FileManager
        {
            get
            {
                // The file manager is created lazily and stays null until a project is set.
                if (_fileManager == null && Project != null)
                {
                    InitializeSurveyFileManager();
                }
                return _fileManager;
            }
        }

        internal static string DefaultFileName
        {
            get
            {
                return System.IO.Path.ChangeExtension(System.IO.Path.Combine(_surveyFolder, _defaultFileName), _fileExtension);
            }
        }

		#region the project property hierarchy
		/// <summary>
		/// Gets the collection of lines in the survey.
		/// </summary>
		[XmlIgnore]
		public ObservableCollection<SegyLine> Children
		{
			get
			{
				return _children ?? (_children = new ObservableCollection<SegyLine>());
			}
		}
		
		/// <summary>
		/// Gets or sets the reference to the parent project.
		/// </summary>
		[XmlIgnore]
		internal SegyProject Project
		{
			get
			{
				return _project;
			}
			set
			{
				if (value != _project)
				{
					// Both the old project and the new project are marked modified, because each
					// one's survey list changes.
					if (_project != null) _project.IsModified = true;
					_project = value;
					if (_project != null) _project.IsModified = true;
				}
			}
		}

		#endregion

		#region Validated
		/// <summary>
		/// Gets or sets a value indicating whether or not the survey has been validated.
		/// </summary>
		public bool IsValidated
		{
			get
			{
				return _isValidated;
			}
			set
			{
				if (value != _isValidated)
				{
					IsModified = true;
					_isValidated = value;
				}
			}
		}
		#endregion

		#endregion

        #region internal Save functions
        /// <summary>
        /// Called to save .surveyml and all modified Segylines. 
        /// Used by the project directly and by the segyproject\file manager internally.
        /// </summary>
        internal void InternalSave()
        {
            // Nothing is written when neither the survey nor any loaded line reports a change.
            if (!IsBranchModified)
            {
                return;
            }
            // Pending deletions are processed first. A deleted line that is not in memory is read
            // from its file only so that its Delete can run. Lines with a placeholder id of zero
            // or below never had a file.
            if (DeletedLines.Count > 0)
            {
                foreach (NameIdItem deletedLine in DeletedLines)
                {
                    SegyLine segyLine = LoadedLines.FirstOrDefault(l => (l.Name == deletedLine.Name)) as SegyLine;
                    if (segyLine == null && deletedLine.Id > 0)
                    {
                        string fullPath = FileManager.GetFilePath(deletedLine.Id);
                        if (File.Exists(fullPath))
                        {
                            segyLine = ObjectSerialization.Read<SegyLine>(fullPath);
                            segyLine.Parent = this;
                        }
                    }
                    if (segyLine != null)
                    {
                        segyLine.Delete();
                    }
                }
                DeletedLines.Clear();
            }
            if (SurveyFileNameId <= 0)
            {
                // The survey file id is allocated from the project's file manager, not the
                // survey's own file manager. The survey's file manager takes its root folder from
                // this id, so the id has to exist before FileManager is first used.
                SurveyFileNameId = Project.FileManager.GetFileId(DefaultFileName, FolderDataType.SegySurvey, FileDataType.SegySurvey, true);
            }
            // Ids must be allocated before any line saves, because each line and version writes to
            // the path of its id. The negative placeholder ids are only replaced here.
            SetIdForAllAddedObjects();
            foreach (ISegyLine segyLine in LoadedLines)
            {
                SegyLine innerLine = segyLine as SegyLine;
                if (innerLine != null)
                {
                    innerLine.InternalSave();
                }
            }
            // This runs after the lines have saved so that their newly assigned ids are copied
            // into LineNames before the .surveyml file is written.
            UpdateLineFileId();
            SaveSurveyml();
            FileManager.InternalSave();
        }

        private void SaveSurveyml()
        {
            if (IsModified)
            {
                ObjectSerialization.Write(Project.GetFilePath(SurveyFileNameId), this);
                // The false value spreads down to every loaded line through the IsModified setter.
                IsModified=false;
            }
        }
        #endregion

        #region Line functions
        /// <summary>
        /// Removes the specified SegyLine from the collection
        /// </summary>
        /// <param name="segyLine">The line to remove.</param>
        /// <exception cref="ArgumentException">The SegyLine is not found in the collection</exception>
        /// <exception cref="ArgumentNullException">One or more arguments are null</exception>
        public void Remove(ISegyLine segyLine)
        {
            if (segyLine == null)
            {
                throw new ArgumentNullException("segyLine");
            }
            // A line whose parent is a different survey is ignored without an exception.
            if ((segyLine as SegyLine).Parent == this)
            {
                Remove(segyLine.Name);           
            }
        }
        /// <summary>
        /// Removes the line with the given name from the survey.
        /// </summary>
        /// <param name="lineName">Name of the line.</param>
        /// <exception cref="ArgumentException">The lineName is not found in the collection.</exception>
        internal void Remove(string lineName)
        {
            var foundLine = (from l in LineNames where l.Name == lineName select l).FirstOrDefault(); 
            if (foundLine != null)
            {
                LineNames.Remove(foundLine);
                // The entry is kept in DeletedLines so the line's files are removed at the next
                // save, or so the entry can be restored if the line is added again.
                DeletedLines.Add(foundLine);
                var foundInLoadedLines = (from c in Children where c.Name == foundLine.Name select c).FirstOrDefault(); 
                if (foundInLoadedLines != null)
                {
                    Children.Remove(foundInLoadedLines);
                    foundInLoadedLines.Parent = null;
                    // The id is reset so that re-adding the line elsewhere allocates a fresh id.
                    foundInLoadedLines.LineFileNameId = 0;
                }
                IsModified = true;
                return;
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.LineNotFound, lineName), "lineName");
        }

        /// <summary>
        /// Adds the specified line to the survey.
        /// </summary>
        /// <param name="segyLine">Line to add.</param>
        /// <exception cref="ArgumentException">The line already exists in the survey</exception>
        /// <exception cref="ArgumentException">The line name is not valid. Don't use path characters</exception>
        /// <exception cref="ArgumentException">The line name is the same as another line in the survey</exception>
        public void Add(ISegyLine segyLine)
        {
            var line = segyLine as SegyLine;
            if (line != null)
            {
                Add(this, line, LineNames, DeletedLines);
                if (!Children.Contains(line))
                {
                    Children.Add(line);
                }
                IsModified = true;
            }
        }

        /// <summary>
        /// A static utility method that can be called to check the state 
        /// and/or reset the element lists surrounding an imported line.
        /// </summary>
        internal static void Add(SegySurvey2D survey, SegyLine segyLine, ObservableCollection<NameIdItem> lineNames, Collection<NameIdItem> deletedLines)
        {
            // Adding a line that is already loaded does nothing. The duplicate-name check below
            // would otherwise reject it.
            if (survey.LoadedLines.Contains(segyLine))
            {
                return;
            }
            //make sure the name doesn't already exist
            var foundName = (from l in lineNames where l.Name == segyLine.Name select l).FirstOrDefault();
            if (foundName != null)
            {
                throw new ArgumentException(Properties.Resources.LineNameIsDuplicate, "segyLine");
            }
            if (!SegyValidator.IsSegyObjectNameValid(segyLine.Name))
            {
                throw new ArgumentException(Properties.Resources.LineNameIsInvalid, "segyLine");
            }
            //deparent it if it used to be in a different survey
            if (segyLine.Parent.IsNotNull() && segyLine.Parent != survey)
            {
                segyLine.Parent.Remove(segyLine);
            }
            //finally add it
            segyLine.Parent = survey;
            //it is possible that the name id item has been deleted out from the list.
            //if it exists in the deLines, we want to move it from deleted items 
            //into the names list.
            NameIdItem deletedItem = (from l in deletedLines where l.Name == segyLine.Name select l).FirstOrDefault();
            // A line that was removed and is added again before a save gets its old name/id entry
            // back from the deleted list. Without this, the next save would delete the file of the
            // line that was just restored.
            if (deletedItem != null)
            {
                deletedLines.Remove(deletedItem);
                lineNames.Add(deletedItem);
                return;
            }
            //regular new line case
            if (survey.Project == null || segyLine.LineFileNameId <= 0
                || (survey.Project.GetFile(segyLine.LineFileNameId) == null))
            {
                // A new line with no usable file id gets a temporary negative id below every id
                // already listed, so it never collides with a real file id or another pending
                // line. With ids 12, 5 and -3 the minimum is -3 and the new id is -4. With ids 12
                // and 5 the minimum is clamped to 0 and the new id is -1. With no lines the id is
                // -100.
                segyLine.LineFileNameId = survey.LineNames.Count > 0 ? Math.Min(survey.LineNames.Min(l => l.Id), 0) - 1 : -100;
            }
            lineNames.Add(new NameIdItem(segyLine.Name, segyLine.LineFileNameId));
        }

        /// <summary>
        /// Loads all of the lines from disk into memory.
        /// </summary>
        public void Load()
        {
            foreach (var nameId in LineNames)
            {
                LoadLine(nameId.Name);
            }
            IsModified = false;
        }

        /// <summary>
        /// Releases the reference to each segyline and its children for garbage collection.
        /// </summary>
        public void Unload()
        {
            // The names are copied to a list first because UnloadLine removes entries from
            // Children while the loop runs.
            foreach (var lineName in Children.Select(c => c.Name).ToList())
            {
                UnloadLine(lineName);
            }
        }

        /// <summary>
        /// Unloads the line with the specified name from memory.
        /// </summary>
        /// <param name="lineName">Name of the line.</param>
        public void UnloadLine(string lineName)
        {
            if (DeletedLines.FirstOrDefault(t => t.Name == lineName) != null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.LineIsDeleted, lineName), "lineName");
            }          
            // The versions are unloaded before the line is removed, so nothing loaded under the
            // line stays reachable through it.
            if (Children.FirstOrDefault(l => l.Name == lineName) is SegyLine lineToUnload)
            {
                foreach (SegyVersion version in lineToUnload.Children)
                {
                    version.Unload();
                }
                Children.Remove(lineToUnload);
            }
        }

        /// <summary>
        /// Loads the line with the specified name into memory
        /// </summary>
        /// <param name="lineName">Name of the line.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">Line is deleted</exception>
        /// <exception cref="ArgumentException">Line not found</exception>
        public ISegyLine LoadLine(string lineName)
        {
            // Reading a line from disk must not mark the survey as changed, so the flag is put
            // back afterwards.
            bool wasModified = IsModified;
            if (DeletedLines.FirstOrDefault(t => t.Name == lineName) != null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.LineIsDeleted, lineName), "lineName");
            }
            NameIdItem nameIdItem;
            try
            {
                // First throws when no entry matches. That exception is wrapped as an
                // ArgumentException.
                nameIdItem = LineNames.Where(l => l.Name == lineName).First();
            }
            catch (Exception e)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.LineNotFound, lineName), "lineName", e);
            }
            var segyLine = LoadedLines.Where(l => l.Name == lineName).FirstOrDefault();
            if (segyLine == null)
            {
                segyLine = ObjectSerialization.Read<SegyLine>(FileManager.GetFilePath(nameIdItem.Id));
                if (segyLine.IsNotNull())
                {
                    SegyLine innerLine = segyLine as SegyLine;
                    //Notice that we need to populate the parent before fixing up children
                    innerLine.Parent = this;
                    innerLine.FixupChildren();
                    Children.Add(innerLine);
                }
            }
            _isModified = wasModified;
            return segyLine;
        }

        /// <summary>
        /// Loads the line with the specified line id into memory
        /// </summary>
        /// <param name="lineId">Id of the line to load</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">LineId not found</exception>
        public ISegyLine LoadLine(int lineId)
        {
            var lineIdItem = LineNames.Where(l => l.Id == lineId).FirstOrDefault();
            if (lineIdItem == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.LineIdNotFound, lineId), "lineId");
            }
            return LoadLine(lineIdItem.Name);
        }
        #endregion
        #region Methods
        /// <summary>
		/// Marks the survey to be deleted at a later time
		/// </summary>
		internal void Delete()
		{
			Project.FileManager.AddEntryIdToNeedDeleteCollection(SurveyFileNameId);
		}
        #endregion
        #region Private methods


        internal void UpdateLineFileId()
        {
            foreach (SegyLine line in Children)
            {
                // A loaded line whose id changed during save gets a replacement entry with the
                // same name and the new id.
                var itemWithSameNameRightName = LineNames.FirstOrDefault(l => (l.Name == line.Name && l.Id != line.LineFileNameId));
                if (itemWithSameNameRightName != null)
                {
                    //I found the item with the correct name, but the incorrect FileId.
                    LineNames.Remove(itemWithSameNameRightName);
                    LineNames.Add(new NameIdItem(itemWithSameNameRightName.Name, line.LineFileNameId));
                }
            }
        }

        internal string GetSurveyRoot()
        {
            if (Project == null || string.IsNullOrWhiteSpace(Project.RootDirectoryName))
            {
                throw new InvalidOperationException(Properties.Resources.ProjectRootNotSet);
            }
            var surveyFile = Project.GetFilePath(SurveyFileNameId);
            // The survey's files live in a folder named after the survey file without its
            // extension, placed next to that file.
            var path = Path.Combine(Path.GetDirectoryName(surveyFile), Path.GetFileNameWithoutExtension(surveyFile));
            return path;
        }
        /// <summary>
        /// Initializes the survey file manager.
        /// </summary>
        /// <exception cref="InvalidOperationException">SegyProject Must have its root directory set before loading the survey</exception>
        internal void InitializeSurveyFileManager()
        {
            var dirName = GetSurveyRoot();
            _fileManager = new FileManager(dirName);
        }
        internal void SetIdForAllAddedObjects()
        {
            CountAndAllocateFileIds();
            foreach (ISegyLine segyLine in LoadedLines)
            {
                (segyLine as SegyLine).SetIdForAllAddedObjects();
            }
            try
            {
                FileManager.UpdateFolderId();
                FileManager.SaveFileAndFolderEntries();
            }
            finally
            {
                // Bulk mode is always cleared, even when saving the entries throws.
                FileManager.ClearBulkMode();
            }
        }

        internal int NewLineFileCount
        {
            get
            {
                // Each loaded line needs one new file id if it has no line file yet, and one more
                // if it has a navigation path but no navigation id.
                return (from x in Children where x.LineFileNameId <= 0 select 1).Count() +
                       (from x in Children where (x.NavigationFileNameId <= 0 && !string.IsNullOrWhiteSpace(x.NavigationFilePath)) select 1).Count();
            }
        }

        internal void CountAndAllocateFileIds()
        {
            int newFileCount = GetFileIdCount();
            if (newFileCount > 0)
            {
                FileManager.AllocateFileIds(newFileCount);
            }
        }

        /// <summary>
        /// The total covers every new file in the survey's loaded branch, so one bulk allocation
        /// can serve all of them.
        /// </summary>
        internal int GetFileIdCount()
        {
            int newFileCount = NewLineFileCount;
            foreach (SegyLine segyLine in Children)
            {
                newFileCount += segyLine.NewVersionFileIdCount;
                foreach (SegyVersion version in segyLine.Children)
                {
                    //add one for each version that needs an id for its segy file
                    newFileCount += version.NewDataTypeFileIdCount;
                    newFileCount += version.Children.Sum(file => file.NewSegyFileFileIdCount);            
                }
            }
            return newFileCount;
        }
		
        #endregion
    }
}
