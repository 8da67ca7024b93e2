/*
 * Holds one formation testing analysis for a database. This includes its wells, its time and depth
 * test runs, filters, preferences, output curve settings and crossplot axis choices. The whole
 * object is stored as one binary-serialized graph, either in a file or as a per-user object in the
 * loaded database. After a database load, Fixup repairs the graph, and Initialize then checks runs
 * for new tests and drops runs whose well is gone. SubscribeToEvents hooks handlers on the
 * application's event aggregator, so well open, close, delete, save and commit events keep the
 * wells and runs in step, and project-level events are republished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using FENVITEC.IP.API;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Database;
using FENVITEC.IP.Events;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.FormationTesting.Setup;
using FENVITEC.IP.FormationTesting.Setup.Filters;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.FormationTesting 
{
	/// <summary>
	/// BinaryFormatter writes every instance field of this graph, private ones included, so the
	/// fields below form the stored format and renaming or retyping one changes what saved data
	/// maps onto.
	/// </summary>
	[Serializable]
	public class FormationTestingProject 
    {
        #region Constant Declarations
        public const string FormationTestingDirectory = "FormationTesting";
        /// <summary>
        /// Key under which SaveToDatabase stores the serialized bytes as the current user's object,
        /// and under which LoadFromDatabase reads them back.
        /// </summary>
        public const string FormationTestingDBObjectName = "FormationTestingProject";
        #endregion

        #region Private Variable Declarations
        /// <summary>
        /// Limits the missing-output-set message in AllDrawdowns to one showing; Initialize clears
        /// it so the message can appear again after a load.
        /// </summary>
        private bool shownWarning = false; // this is not serialized on purpose
		/// <summary>
		/// The Wells setter sets Announces on any non-null replacement too, so the flag holds on
		/// both paths.
		/// </summary>
		private WellBindingList _wells = new WellBindingList { Announces = true };
        private OutputCurveCollection _outputCurves = new OutputCurveCollection();
        private FilterCollection _filterSettings = new FilterCollection();
        private ProjectPreferences _preferences = new ProjectPreferences();
        private FilteredBindingList<TimeTestRun> _timeTestRuns = new FilteredBindingList<TimeTestRun>();
        private FilteredBindingList<DepthTestRun> _depthTestRuns = new FilteredBindingList<DepthTestRun>();
		private string _name;
		private string _crossplotXAxis;
		private string _crossplotYAxis;
		private string _crossplotZAxis;
		private string _crossplotZ2Axis;
		private bool _showBadTests = false;
		/// <summary>
		/// Exposed only through the read-only Version property and never assigned here, so it reads
		/// 1 unless deserialization restores a stored value.
		/// </summary>
		private int _version = 1;
        /// <summary>
        /// Temporary negative database number captured by WellSavingEventHandler, consumed by
        /// WellCommittedEventHandler and then reset to 0.
        /// </summary>
        private int _oldWellDatabaseNumber = 0;
		#endregion

        /// <summary>
        /// BinaryFormatter does not run constructors, so this default name only applies to projects
        /// created new. For example, a loaded database with alias "North" gives "North Formation
        /// Testing", and with no database the name is "Formation Testing".
        /// </summary>
        public FormationTestingProject()
        {
            if (Project.ProjectManager.Instance.LoadedDatabase != null)
                _name = Project.ProjectManager.Instance.LoadedDatabase.Alias + " Formation Testing";
            else
                _name = "Formation Testing";
        }

		#region Public Properties
        public WellBindingList Wells
        {
            get { return _wells; }
            set { _wells = value; if (value != null) value.Announces = true; }
        }
		/// <summary>
		/// Returns the first non-null well that is loaded or has a negative database number (never
		/// saved), or null when the list is empty or no well qualifies.
		/// </summary>
		public IWell FirstActiveWell
		{
			get
			{
				foreach (IWell well in _wells)
					if (well != null)
						if (well.IsLoaded || well.DatabaseNumber < 0)
							return well;

				return null;
			}
		}
		public FilterCollection FilterSettings
		{
			get { return _filterSettings; }
			set { _filterSettings = value; }
		}
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
        public ProjectPreferences Preferences
        {
            get { return _preferences; }
            set { _preferences = value; }
        }
        public string CrossplotXAxis
        {
            get { return _crossplotXAxis; }
            set { _crossplotXAxis = value; }
        }
        public string CrossplotYAxis
        {
            get { return _crossplotYAxis; }
            set { _crossplotYAxis = value; }
        }
        public string CrossplotZAxis
        {
            get { return _crossplotZAxis; }
            set { _crossplotZAxis = value; }
        }
        public string CrossplotZ2Axis
        {
            get { return _crossplotZ2Axis; }
            set { _crossplotZ2Axis = value; }
        }
        public bool ShowBadTests
        {
            get { return _showBadTests; }
            set { _showBadTests = value; }
        }
		public int Version
		{
			get { return _version; }
		}
		public string BaseFolderPath
		{
			get
			{
                // Resolved from the file path service on every read, so it follows whichever
                // database path the service reports at that moment.
                return Path.Combine(Services.Services.Instance.GetService<API.Services.IFilePath>().DatabasePath, FormationTestingDirectory);
			}
		}
		public OutputCurveCollection OutputCurves
		{
			get
			{
				// Recreates the collection when the field is null, for example after the setter
				// was given null, so callers never get null from this getter.
				if (_outputCurves == null)
					_outputCurves = new OutputCurveCollection();
			
				return _outputCurves;
			}
			set
			{
				_outputCurves = value;
			}
		}
        public BindingList<TestRun> TestRuns
        {
            get
            {
                // Builds a new list on every read, with time runs first and then depth runs.
                // Adding to or removing from the returned list leaves the project unchanged, so
                // edits must go through TimeTestRuns or DepthTestRuns. The items are the same run
                // objects.
                return new BindingList<TestRun>(TimeTestRuns.Cast<TestRun>().Concat(DepthTestRuns.Cast<TestRun>()).ToList());
            }
        }
        public FilteredBindingList<TimeTestRun> TimeTestRuns
        {
            get { return _timeTestRuns; }
            set { _timeTestRuns = value; }
        }
        public FilteredBindingList<DepthTestRun> DepthTestRuns
        {
            get { return _depthTestRuns; }
            set { _depthTestRuns = value; }
        }
        public DrawdownList AllDrawdowns
        {
            get
            {
                // Gathers the drawdowns of every run and test that pass the current filters. As a
                // side effect, it switches each run's well to the run's output curve set.
                DrawdownList allDrawdowns = new DrawdownList();

                foreach (Analysis.Data.TestRun testRun in TestRuns)
                {
                    // Runs rejected by CheckTestRun are skipped entirely, so their well's working
                    // curve set is left as it was.
                    if (_filterSettings.CheckTestRun(testRun))
                    {
                        if (testRun.OutputCurveSet != null)
                            (testRun.Well as Wellbore).CrvSetWorking = testRun.OutputCurveSet.ID;
                        else if (!shownWarning)
                        {
                            shownWarning = true;
                            MessageBox.Show("A test run either has no associated output set, or is associated with an output set that does not exist. The default set will be used.", "Output Set Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        foreach (Analysis.Data.FormationTest test in testRun.Tests)
                            allDrawdowns.AddRange(_filterSettings.CheckTest(test));
                    }
                }
                return allDrawdowns;
            }
        }
		/// <summary>
		/// True as soon as one run is analysed, and false when there are no runs.
		/// </summary>
		public bool IsAnalysed
		{
			get
			{
                foreach (Analysis.Data.TestRun testRun in TestRuns)
					if (testRun.IsAnalysed)
						return true;
				
				return false;
			}
        }
		public int MaximumDrawdowns
		{
			get
			{
				// Keeps the largest per-run count. For example, runs returning 3, 7 and 5 give 7,
				// and no runs give 0.
				int max = 0, current;

                foreach (Analysis.Data.TestRun testRun in TestRuns)
				{
                    current = testRun.GetMaximumDrawdowns();
					if (current > max)
						max = current;
				}
				return max;
            }
        }
		#endregion

        internal void Initialize()
        {
		    // CheckNewTests publishes TestsInitializedEvent before the removal of runs for missing
		    // wells below takes place.
		    CheckNewTests();
            RemoveTestsForDeletedWells(); //remove test runs if they are associated with a well which was created using a closed project
            shownWarning = false;
        }
		/// <summary>
		/// Only runs that have a well and whose Validate gives null or an empty string are asked to
		/// look for new tests. Other runs are left untouched.
		/// </summary>
		public void CheckNewTests()
		{		
            foreach (TestRun testRun in TestRuns)
				if (testRun.Well != null)
					if (String.IsNullOrEmpty(testRun.Validate()))
						testRun.CheckForNewTests();

			// Published on every call, even when no run was checked.
			Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<TestsInitializedEvent>().Publish(new EventArgs());
        }
        /// <summary>
        /// Collects the runs to drop first and removes them afterwards, so the lists are not
        /// changed while a foreach walks them. A run is dropped when its WellDatabaseNumber equals
        /// one of the event's numbers exactly.
        /// </summary>
        private void RemoveTestsForClosingWells(WellsEventArgs args)
        {
            // unload the time tests associated with this formation testing deleted well
            List<TimeTestRun> removeTimeTestRuns = new List<TimeTestRun>();
            List<DepthTestRun> removeDepthTestRuns = new List<DepthTestRun>();
            foreach (TimeTestRun run in TimeTestRuns)
            {
                if (args.DBWellNumbers.Any(wellNumber => wellNumber == run.WellDatabaseNumber))
                    removeTimeTestRuns.Add(run);
            }
            foreach (TimeTestRun run in removeTimeTestRuns)
                TimeTestRuns.Remove(run);

            // unload the depth tests associated with this formation test deleted well
            {
                foreach (DepthTestRun run in DepthTestRuns)
                {
                    if (args.DBWellNumbers.Any(wellNumber => wellNumber == run.WellDatabaseNumber))
                        removeDepthTestRuns.Add(run);
                }
                foreach (DepthTestRun run in removeDepthTestRuns)
                    DepthTestRuns.Remove(run);
            }
        }
        /// <summary>
        /// Drops every run whose WellDatabaseNumber matches no well in Wells. When Wells is empty,
        /// all runs of both kinds are removed.
        /// </summary>
        private void RemoveTestsForDeletedWells()
        {
            // unload the time tests associated with this formation testing deleted well
            List<TimeTestRun> removeTimeTestRuns = new List<TimeTestRun>();
            List<DepthTestRun> removeDepthTestRuns = new List<DepthTestRun>();
            foreach (TimeTestRun run in TimeTestRuns)
            {
                if (!Wells.Any(well =>
                    well.DatabaseNumber == run.WellDatabaseNumber))
                    removeTimeTestRuns.Add(run);
            }
            foreach (TimeTestRun run in removeTimeTestRuns)
                TimeTestRuns.Remove(run);

            // unload the depth tests associated with this formation test deleted well
            {
                foreach (DepthTestRun run in DepthTestRuns)
                {
                    if (!Wells.Any(well =>
                    well.DatabaseNumber == run.WellDatabaseNumber))
                        removeDepthTestRuns.Add(run);
                }
                foreach (DepthTestRun run in removeDepthTestRuns)
                    DepthTestRuns.Remove(run);
            }
        }
        #region File and Database IO
        internal static FormationTestingProject LoadFromFile(string fileName)
		{
			FormationTestingProject formationTestProject = null;
			// On any failure the error is shown and null is returned, so callers must handle null.
			// Unlike the database path, no Fixup runs here.
			try
            {
                formationTestProject = (FormationTestingProject)SerializationHelper.LoadFromFile(fileName);
            }
            catch (Exception ex)
			{
				string strMessage = "Unable to open Formation Testing Analysis Well file: " + fileName;
				strMessage += "\n" + ex.Message;
				MessageBox.Show(strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			
            return formationTestProject;
		}

        public void SaveToFile(string fileName)
        {
            // Failures are shown to the user and not rethrown, so the caller cannot tell whether
            // the save worked.
            try
            {
                SerializationHelper.SaveToFile(fileName, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        internal static FormationTestingProject LoadFromDatabase()
        {
            FormationTestingProject formationTestProject = null;
            // Null bytes mean no project was stored for this user, and the method then returns
            // null without deserializing.
            byte[] bytes = Project.ProjectManager.Instance.GetCurrentUserObject(FormationTestingProject.FormationTestingDBObjectName);
            if (bytes != null)
            {
                using (MemoryStream memoryStream = new MemoryStream(bytes))
                {
                    // Uses the same Persistence streaming context that SaveToDatabase writes with.
                    BinaryFormatter formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Persistence)); //reflection object stream
                    formatter.Binder = new SerializationHelper.FileTypesBinder();
                    formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

                    SurrogateSelector surrogateSelector = new SurrogateSelector();
                    // NumericFormat objects are read through their own surrogate instead of the
                    // default field-by-field reading.
                    surrogateSelector.AddSurrogate(typeof(FENVITEC.IP.Units.NumericFormat), new StreamingContext(StreamingContextStates.All), new NumericFormat.NumericFormatSerializationSurrogate());
                    // The type is looked up by name without throwing, so the result can be null
                    // when the runtime does not have it.
                    Type type = Type.GetType("System.Reflection.MemberInfoSerializationHolder", false);
                    surrogateSelector.AddSurrogate(type, new StreamingContext(StreamingContextStates.All), new MemberInfoSerializationHolderSurrogate());
                    type = Type.GetType("System.DelegateSerializationHolder", false);
                    surrogateSelector.AddSurrogate(type, new StreamingContext(StreamingContextStates.All), new DelegateSerializationHolderSurrogate());
                    formatter.SurrogateSelector = surrogateSelector;

                    ResolveEventHandler currentDomain_AssemblyResolveEventHandler = new ResolveEventHandler(CurrentDomain_AssemblyResolveEventHandler);
                    // The resolver is attached only for this deserialization. The finally block
                    // detaches it, so it does not stay on the application domain.
                    AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolveEventHandler;
                    try
                    {
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        formationTestProject = (FormationTestingProject)formatter.Deserialize(memoryStream);
                    }
                    catch (SerializationException ex)
                    {
                        // Only serialization errors are logged before rethrowing. Other exception
                        // types pass through without the log.
                        Console.WriteLine("Failed to deserialize. Reason: " + ex.Message);
                        throw;
                    }
                    finally
                    {
                        // Fixup runs only when Deserialize returned an object. If it threw, the
                        // variable is still null and the repair is skipped.
                        if (formationTestProject != null)
                            formationTestProject.Fixup();
                        AppDomain.CurrentDomain.AssemblyResolve -= currentDomain_AssemblyResolveEventHandler; // unregister our handler
                    }
                }
            }
            return formationTestProject;
        }
        /// <summary>
        /// Repairs a freshly deserialized graph. Null run lists are replaced, runs without a well
        /// are dropped, missing default output curves are added, and each remaining run gets its
        /// own FixUp. The run lists are repaired first because TestRuns concatenates both and would
        /// fail on a null list.
        /// </summary>
        private void Fixup()
        {
            if (TimeTestRuns == null)
            {
                TimeTestRuns = new FilteredBindingList<TimeTestRun>();
            }
            else
            {
                RemoveTimeTestRunsWithoutWell();
            }
            if (DepthTestRuns == null)
            {
                DepthTestRuns = new FilteredBindingList<DepthTestRun>();
            }
            else
            {
                RemoveDepthTestRunsWithoutWell();
            }

            // there has been new output curves added.
            OutputCurveCollection defaultCollection = new OutputCurveCollection();
            // Missing curves are added only when the stored collection is smaller than the default
            // one, and matched by ParameterName. For example, 10 stored and 12 default adds the
            // absent names. Equal counts with different names add nothing.
            if (OutputCurves.Count < defaultCollection.Count)
            {
                foreach (OutputCurve curve in defaultCollection)
                {
                    if (!OutputCurves.Contains(curve.ParameterName))
                    {
                        OutputCurves.Add(curve);
                    }
                }
            }


            foreach (TestRun tR in TestRuns)
            {
                tR.FixUp();
            }
        }

        /// <summary>
        /// Uses the same collect-then-remove pattern as the other removal methods, since the list
        /// cannot be changed during its own foreach.
        /// </summary>
        private void RemoveTimeTestRunsWithoutWell()
        {
            List<TimeTestRun> runsToRemove = new List<TimeTestRun>();
            foreach (TimeTestRun ttr in TimeTestRuns)
            {
                if(ttr.Well==null)
                    runsToRemove.Add(ttr);
            }
            foreach (TimeTestRun ttr in runsToRemove)
            {
                TimeTestRuns.Remove(ttr);
            }
        }
        private void RemoveDepthTestRunsWithoutWell()
        {
            List<DepthTestRun> runsToRemove = new List<DepthTestRun>();
            foreach (DepthTestRun dtr in DepthTestRuns)
            {
                if (dtr.Well == null)
                    runsToRemove.Add(dtr);
            }
            foreach (DepthTestRun dtr in runsToRemove)
            {
                DepthTestRuns.Remove(dtr);
            }
        }

        public void SaveToDatabase()
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Writes with the Persistence context that LoadFromDatabase expects.
                BinaryFormatter formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Persistence)); //reflection object stream
                formatter.Binder = new VersionIndependentBinder();
                formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

                try
                {
                    formatter.Serialize(memoryStream, this);
                    // Stores the length together with the bytes under the project's key, replacing
                    // the current user's stored object.
                    Project.ProjectManager.Instance.SetCurrentUserObject(FormationTestingProject.FormationTestingDBObjectName, (int)memoryStream.Length, memoryStream.ToArray());
                }
                catch (SerializationException ex)
                {
                    // Serialization errors are logged and rethrown. Other exceptions pass through
                    // without the log.
                    Console.WriteLine("Failed to serialize. Reason: " + ex.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Resolves a failed assembly load by simple name only, the text before the first comma.
        /// Version, culture and key parts are ignored, so any loaded assembly with the same simple
        /// name is returned. When none is loaded, it returns null and the load fails as usual.
        /// </summary>
        private static System.Reflection.Assembly CurrentDomain_AssemblyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            System.Reflection.Assembly assembly = null;
            string name = args.Name.Split(new char[] { ',' })[0];

            System.Reflection.Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var item in assemblies)
            {
                if (name == item.FullName.Split(new char[] { ',' })[0])
                {
                    assembly = item;
                    break;
                }
            }
            return assembly;
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Each subscription here has a matching Unsubscribe with the same handler in
        /// UnsubscribeToEvents. Adding a handler in one method needs the same change in the other,
        /// or the project keeps receiving events after it is dropped.
        /// </summary>
        internal void SubscribeToEvents()
        {
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellsSavedEvent>().Subscribe(WellsSavedEventHandler);
            // The filter passes only wells with a negative database number, so only saves of
            // never-saved wells reach the handler.
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellSavingEvent>().Subscribe(WellSavingEventHandler, WellSavingEventFilter); // only gets events for negative well numbers
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellCommittedEvent>().Subscribe(WellCommittedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<AxisUpdatedEvent>().Subscribe(AxisUpdatedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DatabaseLoadedEvent>().Subscribe(DatabaseLoadedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellsOpenedEvent>().Subscribe(WellsOpenedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellsDeletedEvent>().Subscribe(WellsDeletedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellsClosingEvent>().Subscribe(WellsClosingEventHandler);
            _wells.SubscribeToEvents();
        }

        internal void UnsubscribeToEvents()
        {
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellsSavedEvent>().Unsubscribe(WellsSavedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellSavingEvent>().Unsubscribe(WellSavingEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellCommittedEvent>().Unsubscribe(WellCommittedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<AxisUpdatedEvent>().Unsubscribe(AxisUpdatedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DatabaseLoadedEvent>().Unsubscribe(DatabaseLoadedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellsOpenedEvent>().Unsubscribe(WellsOpenedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellsDeletedEvent>().Unsubscribe(WellsDeletedEventHandler);
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<WellsClosingEvent>().Unsubscribe(WellsClosingEventHandler);
            _wells.UnubscribeToEvents();
        }

        /// <summary>
        /// Each opened number that resolves to a Wellbore is marked loaded and replaces the entry
        /// in Wells with the same database number. The number is reported even when no entry
        /// matched. Nothing is published when no number resolved.
        /// </summary>
        private void WellsOpenedEventHandler(WellsEventArgs args)
        {
            List<int> openedWellIds = new List<int>(); //so we can send an event indicating the wells we changed
            foreach (int dbWellNumber in args.DBWellNumbers)
            {
                Wellbore w = (Wellbore)CurvesGlobalMethods.GetWellByDBNum(dbWellNumber);
                if (w != null)
                {
                    for (int index = 0; index <= Wells.Count - 1; index++)
                        if (Wells[index].DatabaseNumber == w.DatabaseNumber)
                        {
                            w.IsLoaded = true;
                            Wells[index] = w;
                            break;
                        }
                    openedWellIds.Add(dbWellNumber);
                }				
            }
            if (openedWellIds.Count > 0)
                Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<ProjectWellOpenedEvent>().Publish(new ProjectUpdatedWellIDEventArgs(openedWellIds));
        }

        private void WellsDeletedEventHandler(WellsEventArgs args)
        {
            List<int> deletedWellIndexArgs = new List<int>(); //so we can send an event indicating the wells we changed
            //we pass in the index version because we come after the database has already been updated (since the wells are deleted already)

            foreach (int dbWellNumber in args.DBWellNumbers)
            {
                int index = 0;
                // A negative number carries an index number. For example, -4 means IndexNumber 4,
                // and only the first well with that index is removed.
                if (dbWellNumber < 0)
                {
                    //we have been given the index number to the well to remove
                    index = dbWellNumber * -1;
                }

                // Zero or a positive number triggers a sweep that removes every well whose
                // database number no longer resolves to a well.
                if (index != 0)
                {
                    for (int i = 0; i <= Wells.Count - 1; i++)
                        if (Wells[i].IndexNumber == index)
                        {
                            Wells.RemoveAt(i);
                            deletedWellIndexArgs.Add(index);
                            break;
                        }
                }
                else
                {
                    //look for wells that do not exist anymore
                    for (int i = 0; i <= Wells.Count - 1; i++)
                    {
                        Wellbore w = (Wellbore)CurvesGlobalMethods.GetWellByDBNum(Wells[i].DatabaseNumber);
                        if (w == null)
                        {
                            deletedWellIndexArgs.Add(Wells[i].IndexNumber);
                            Wells.RemoveAt(i);
                            // Steps back after RemoveAt, so the well that shifted into this
                            // position is not skipped.
                            i--;
                        }
                    }
                }
            }
            // Published on every call, even when nothing was removed and the list is empty.
            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<ProjectWellDeletedEvent>().Publish(new ProjectUpdatedWellIndexEventArgs(deletedWellIndexArgs));
        }

        /// <summary>
        /// A non-negative number is reported only when a well in Wells has it. A negative number -n
        /// is turned into the database number of the well with IndexNumber n. The closing event is
        /// published before the runs are removed, and the removal receives the raw event numbers.
        /// </summary>
        private void WellsClosingEventHandler(WellsEventArgs args)
        {
            List<int> closingWellIds = new List<int>(); //so we can send an event indicating the wells we changed

            foreach (int dbWellNumber in args.DBWellNumbers)
            {
                if (dbWellNumber >= 0)
                {
                    for (int index = 0; index <= Wells.Count - 1; index++)
                        if (Wells[index].DatabaseNumber == dbWellNumber)
                        {
                            closingWellIds.Add(dbWellNumber);
                            break;
                        }
                }
                else
                {
                    //we need the well id
                    int ind = dbWellNumber * -1;
                    for (int index = 0; index <= Wells.Count - 1; index++)
                        if (Wells[index].IndexNumber == ind)
                        {
                            closingWellIds.Add(Wells[index].DatabaseNumber);
                            break;
                        }
                }
            }
            if (closingWellIds.Count > 0)
                Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<ProjectWellClosingEvent>().Publish(new ProjectUpdatedWellIDEventArgs(closingWellIds));

            RemoveTestsForClosingWells(args);
        }
        private void WellSavingEventHandler(WellSavingEventArgs args)
        {
            //we need our old well database number if the well has never been saved (i.e it is a temp well)
            _oldWellDatabaseNumber = CurvesGlobalMethods.GetProperDBNumByWell(args.Well as Wellbore);
        }
        /// <summary>
        /// Returns true only for wells whose database number is negative, meaning wells that were
        /// never saved.
        /// </summary>
        private bool WellSavingEventFilter(WellEventArgs args)
        {
            if (args.Well.DatabaseNumber < 0)
                return true;
            else
                return false;
        }
		private void WellCommittedEventHandler(WellEventArgs args)
		{
            //go through our test runs and replace our temp number with our new well number
            if (_oldWellDatabaseNumber < 0)
            {
                //commit the old temp number to the databasenumber
                foreach (TestRun tR in TestRuns)
                {
                    if (tR.WellDatabaseNumber == _oldWellDatabaseNumber)
                    {
                        tR.ResetWellDatabaseNumber(args.Well.DatabaseNumber);
                    }
                }
                _oldWellDatabaseNumber = 0;
            }
		}
        private void WellsSavedEventHandler(WellsEventArgs args)
        {
            // Saves the project when any saved well belongs to Wells, or when Wells is empty.
            if (Wells.ContainsAnyWellInArray(args.DBWellNumbers) || Wells.Count == 0) //well was deleted or not formation testing wells exist yet
				SaveToDatabase();
		}
        private void AxisUpdatedEventHandler(AxisEventArgs args)
		{
			// Z2 must be tested before Z, because "Z2" also starts with "Z". For example, "Z2"
			// sets the Z2 axis and "Z" sets the Z axis. A ColumnName that is not a string fails
			// the cast, and null stores null.
			if (args.Axis.StartsWith("Z2"))
				CrossplotZ2Axis = (string)args.ColumnName;
			else if (args.Axis.StartsWith("Z"))
				CrossplotZAxis = (string)args.ColumnName;
			else if (args.Axis.StartsWith("Y"))
				CrossplotYAxis = (string)args.ColumnName;
			else if (args.Axis.StartsWith("X"))
				CrossplotXAxis = (string)args.ColumnName;
		}
        private void DatabaseLoadedEventHandler(DatabaseLoadedEventArgs args)
		{
            // The static in-memory project, which may be this very instance, is unsubscribed and
            // cleared, so its handlers stop running for the new database.
            if (FormationTestingSetup.FormationTestingProjectInMemory != null)
            {
                //if we're moving to database without formation testing project, we have empty project in memory which needs to be removed
                FormationTestingSetup.FormationTestingProjectInMemory.UnsubscribeToEvents();
                FormationTestingSetup.FormationTestingProjectInMemory = null;
            }
		}

        #endregion

        #region Curve Generation

        public void GenerateCurves()
        {
            // Passing null gives an empty list, which the loop below fills.
            FormationTestsEventArgs formationTestsArgs = new FormationTestsEventArgs(null);

            foreach (TestRun tR in TestRuns)
                foreach (FormationTest test in tR.Tests)
                {
                    // Each test is saved before it is collected, and the event is published once
                    // with all tests, even when there are none.
                    test.Save(false);
                    formationTestsArgs.FormationTests.Add(test);
                }

            Services.Services.Instance.GetService<API.Services.IEventAggregator>().GetEvent<FormationTestsSaved>().Publish(formationTestsArgs);
        }
        #endregion

    }
}
