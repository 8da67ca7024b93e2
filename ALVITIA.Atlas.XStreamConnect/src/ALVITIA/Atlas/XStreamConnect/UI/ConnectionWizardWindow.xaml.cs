/*
 * Drives a three-step dialog that creates or edits a WITSML data connection: adapter selection,
 * mapping server objects to requested data, and sanitisation. The constructor builds the shared
 * ConnectionWizardModel and makes it the window's DataContext. In edit mode it first copies the
 * adapter's saved mappings onto the matching requested data entries. Step change requests from the
 * navigation bar and the adapter step go through one handler that validates the current step.
 * Leaving step one starts a background connection test that loads wells and wellbores. Expanding a
 * wellbore later loads its logs, curves and surveys in the background. These background tasks
 * share one cancellation token and are tracked in _tasks. Faults surface through
 * InvokeErrorContinuation, and UI changes go back through the Dispatcher. Reading Connection
 * writes the wizard's mapping and sanitisation rules back into the selected adapter's config.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Threading;
using System.Threading.Tasks;
using ALVITIA.Atlas.XStreamConnect.Common.Constants;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.EventHandler;
using ALVITIA.Atlas.XStreamConnect.Common.Exceptions;
using ALVITIA.Atlas.XStreamConnect.Adapter;
using ALVITIA.Atlas.XStreamConnect.Common.Utils;
using System.Collections.Generic;
using ALVITIA.Atlas.XStreamConnect.UI.Controls;
using ALVITIA.Atlas.XStreamConnect.UI.Entities;
using ALVITIA.XStreamConnect.Public.Enums;
using System.Windows.Threading;
using System.Linq;
using Core;
using Mapping = ALVITIA.Atlas.XStreamConnect.Common.Entities.Mapping;
using ValueType = ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.UI
{
	/// <summary>
	/// Wizard for making New and Edit WITSML Data Connections
	/// </summary>
	internal partial class ConnectionWizardWindow : Window, IDisposable
    {

        #region Fields

        /// <summary>
        /// Shared model holding the selected adapter, requested data descriptions, wells tree and
        /// sanitisation rules; set once in the constructor, read by the handlers and by Connection,
        /// and set to null by Dispose.
        /// </summary>
        private ConnectionWizardModel _dataContext;
        /// <summary>
        /// Step controls in display order, indexed by StepNavigation.CurrentStep minus one: step 1
        /// is adapter selection, step 2 mapping, step 3 sanitisation.
        /// </summary>
        private List<IWizardStep> _ctrlSteps;
        /// <summary>
        /// Holds background tasks started by ValidateAndSwitch and by wellbore expansion;
        /// InvokeErrorContinuation removes each one when it finishes, so Closing waits only on
        /// those still pending.
        /// </summary>
        private List<Task> _tasks;
        /// <summary>
        /// Cancelled when the window closes, which stops the node-building loops at their next
        /// ThrowIfCancellationRequested check.
        /// </summary>
        private CancellationTokenSource _tokenSource;
        /// <summary>
        /// Token passed to each StartNew call and checked inside the loops of TryConnection and the
        /// wellbore loader.
        /// </summary>
        private CancellationToken _token;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionWizardWindow"/> class.
        /// </summary>
        /// <remarks>
        /// Use for creating a new Connection.
        /// </remarks>
        public ConnectionWizardWindow(List<RequestedDataDescription> dataDescriptions, ThemeType theme = ThemeType.Default) : this(null, dataDescriptions, theme)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionWizardWindow"/> class.
        /// </summary>
        /// <remarks>
        /// Use for creating an Edit Connection.
        /// </remarks>
        public ConnectionWizardWindow(WITSMLAdapterBase adapter, List<RequestedDataDescription> dataDescriptions, ThemeType theme = ThemeType.Default, bool isSenseView=false)
        {
            // Must run first because StepNavigation, AdapterSelectionStep, MappingStep,
            // SanitisationStep and WizardStatusBar used below are the named controls it creates.
            InitializeComponent();

            // Edit mode depends only on whether an adapter was passed; the new-connection
            // constructor passes null.
            IsInEditMode = !(adapter == null);

            // Closing is hooked so pending background loads are cancelled and awaited before the
            // window goes away.
            Closing += new System.ComponentModel.CancelEventHandler(ConnectionWizardWindow_Closing);

            // Both the navigation bar and the adapter selection step may ask for a step change,
            // and both go through the same handler, so the same validation applies to either
            // source.
            StepNavigation.StepChangeRequested += new EventHandler<StepChangeEventArgs>(ctrlNavigation_StepChangeRequested);
            AdapterSelectionStep.StepChangeRequested += new EventHandler<StepChangeEventArgs>(ctrlNavigation_StepChangeRequested);
            // Wellbore contents are not loaded with the wells; they are fetched when the mapping
            // tree expands a wellbore node.
            MappingStep.WellObjectExpanded += new EventHandler<WellExpandedEventArgs>(ctrlStep2_WellObjectExpanded);

            //Set UserControls for Step X
            _ctrlSteps = new List<IWizardStep>() { AdapterSelectionStep, MappingStep, SanitisationStep };

            //Initializing tasks to allow unhandled exceptions to be thrown and surfaced.
            _tasks = new List<Task>();
            // A single source serves every task of this window, so one Cancel on Closing stops
            // them all.
            _tokenSource = new CancellationTokenSource();
            _token = _tokenSource.Token;

            if (adapter == null)
            {
                // A new connection has an empty id; InvokeErrorContinuation uses this to pick the
                // source and name reported for errors.
                EditedConnectionId = Guid.Empty;
                _dataContext = new ConnectionWizardModel(dataDescriptions, theme);
            }
            else
            {
                // In edit mode the id is kept so callers can tell which existing connection was
                // changed.
                EditedConnectionId = adapter.ConnectionId;
                _dataContext = new ConnectionWizardModel(dataDescriptions, adapter, theme, isSenseView);
                // Saved mappings are replayed onto the requested data entries so the mapping step
                // opens showing what the connection already maps.
                if (adapter.Config.Mapping != null)
                {
                    foreach (var map in adapter.Config.Mapping)
                    {
                        // A null RequestedData is how Connection stores mappings of always-visible
                        // entries. Each such mapping goes onto the first always-visible, mappable
                        // entry, and each one is appended, so several saved mappings all end up on
                        // that entry.
                        if (map.RequestedData == null)
                        {
                            //Always Visible
                            var requestedData = _dataContext.RequestedDataDescriptions.FirstOrDefault(x => x.IsAlwaysVisible && !x.IsNotMappable);
                            // With no always-visible mappable entry in the current descriptions,
                            // the saved mapping is not restored.
                            if (requestedData != null)
                            {
                                requestedData.IsMapped = true;
                                requestedData.AvailableDataDescription.Add(ObjectClone.Clone<AvailableDataDescription>(map.AvailableData));
                            }
                        }
                        else
                        {
                            //Need to check whether the UserData has been changed entirely i.e from log to sample
                            if (_dataContext.RequestedDataDescriptions.Any(y => y.RequestedDataDescription.Type == map.RequestedData.Type && y.RequestedDataDescription.IndexType == map.RequestedData.IndexType && y.RequestedDataDescription.Name == map.RequestedData.Name))
                            {
                                // Entries are matched on Type, IndexType and Name together; a
                                // saved mapping with no match on all three is skipped and so is
                                // absent from the edited connection.
                                var RequestedData = _dataContext.RequestedDataDescriptions.First(y => y.RequestedDataDescription.Type == map.RequestedData.Type && y.RequestedDataDescription.IndexType == map.RequestedData.IndexType && y.RequestedDataDescription.Name == map.RequestedData.Name);
                                // Clearing before adding means the last saved mapping for a given
                                // entry wins; for example, two saved mappings for the same named
                                // log leave only the second.
                                RequestedData.AvailableDataDescription.Clear();
                                RequestedData.AvailableDataDescription.Add(ObjectClone.Clone<AvailableDataDescription>(map.AvailableData));
                                RequestedData.IsMapped = true;
                            }
                        }
                    }
                }
            }

            // Assigned after the mappings are restored, so bindings first see the model with its
            // restored mapped state.
            DataContext = _dataContext;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this wizard is Edit mode.
        /// </summary>
        /// <value><c>true</c> if this wizard is in edit mode; otherwise, <c>false</c>.</value>
        internal bool IsInEditMode { get; private set; }

        /// <summary>
        /// Gets id of selected connection in edit mode.
        /// </summary>
        /// <value>The id of the connection.</value>
        internal Guid EditedConnectionId { get; private set; }


        /// <summary>
        /// Gets the selected adapter.
        /// </summary>
        /// <value>The selected adapter.</value>
        internal WITSMLAdapterBase Connection
        {
            // Reading this property has side effects: each read replaces the config's sanitisation
            // rules and mapping list with the wizard's current state and refreshes subscription
            // info before returning the adapter.
            get
            {
                if (_dataContext == null)
                {
                    return null;
                }
                if (_dataContext.SelectedAdapter == null)
                {
                    return null;
                }
                // The rules are copied into a new list with ToList.
                _dataContext.SelectedAdapter.Config.DataSanitisationRules = _dataContext.DataSanitisationRules.ToList();
                // A fresh list on each read keeps repeated reads from adding duplicate mappings.
                _dataContext.SelectedAdapter.Config.Mapping = new List<Mapping>();
                foreach (var requestedData in _dataContext.RequestedDataDescriptions)
                {
                    if (requestedData.IsMapped)
                    {
                        foreach (AvailableDataDescription availableData in requestedData.AvailableDataDescription)
                        {
                            // One Mapping is written per available description of every mapped
                            // entry, so an entry holding two descriptions yields two mappings.
                            // Always-visible entries store a null RequestedData, which the edit
                            // constructor relies on to restore them.
                            _dataContext.SelectedAdapter.Config.Mapping.Add(new Mapping() { AvailableData = availableData, RequestedData = (requestedData.IsAlwaysVisible ? null : requestedData.RequestedDataDescription) });
                        }
                    }
                }
                // Refreshed only after the mapping list has been rebuilt, so it works from the
                // final mappings.
                _dataContext.SelectedAdapter.RefreshSubscriptionInfo();
                return _dataContext.SelectedAdapter;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the Closing event of the ConnectionWizardWindow control to dispose tasks.
        /// </summary>
        private void ConnectionWizardWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Cancellation comes first so running loops exit at their next check; the UI
                // thread then blocks until the tracked tasks stop.
                _tokenSource.Cancel();
                // WaitAll throws an AggregateException when any task was cancelled or faulted; the
                // empty catch swallows it so the window still closes.
                Task.WaitAll(_tasks.ToArray());
            }
            catch { }
        }

        /// <summary>
        /// Handles the StepChangeRequested event of the ctrlNavigation control.
        /// </summary>
        void ctrlNavigation_StepChangeRequested(object sender, StepChangeEventArgs e)
        {

            // This is the control of the step being left, taken before CurrentStep changes, so
            // TryValidate runs on the step the user is on.
            var ctrl = _ctrlSteps[StepNavigation.CurrentStep - 1];
            string message = string.Empty;
            // Starts true so that Previous and Cancel, which do not validate, reach MakeVisible.
            bool result = true;

            switch (e.StepChangeRequestType)
            {
                // Previous asks for the previous step. No validation is done when going back.
                case StepChangeRequestType.Previous:
                    StepNavigation.CurrentStep -= 1;
                    break;
                // Next asks for the next step. The current step must first accept its input
                // through TryValidate.
                case StepChangeRequestType.Next:
                    result = ctrl.TryValidate(out message);
                    if (result)
                    {
                        // Leaving step 1 needs the server check. ValidateAndSwitch advances the
                        // step later, once the wells have loaded, so the handler returns here
                        // without changing step or visibility.
                        if (StepNavigation.CurrentStep == 1)
                        {
                            ValidateAndSwitch();
                            return;
                        }
                    }
                    if (result)
                    {
                        // Steps after the first advance at once when validation passes.
                        StepNavigation.CurrentStep += 1;
                    }
                    break;
                // Finish ends the wizard. It closes with DialogResult true only when the
                // current step passes validation. Otherwise it falls through to the error status
                // below.
                case StepChangeRequestType.Finish:
                    result = ctrl.TryValidate(out message);
                    if (result)
                    {
                        DialogResult = true;
                        Close();
                        return;
                    }
                    break;
                // Cancel closes without setting DialogResult, so the wizard ends as cancelled.
                case StepChangeRequestType.Cancel:
                    // Close is called without setting DialogResult; result is still true
                    // afterwards, so MakeVisible runs for the unchanged step.
                    Close();
                    break;
            }

            // On success the now-current step is shown; on failure the step's own validation
            // message is shown as an error, with a null message becoming empty.
            if (result)
            {
                MakeVisible();
            }
            else
            {
                WizardStatusBar.ShowStatus(message ?? string.Empty, true, StatusType.Error);
            }
        }

        /// <summary>
        /// Handles the WellObjectExpanded event of the ctrlStep2 control-populated the selected node wellbore objects.
        /// </summary>
        void ctrlStep2_WellObjectExpanded(object sender, WellExpandedEventArgs e)
        {

            // Only wellbore nodes (Wellbore) load children on expand. Wells, folders and leaves
            // already hold their children.
            if (e.WellObject.Type != WellObjectType.Wellbore)
            {
                return;
            }

            //Add a busy indicator status.
            WizardStatusBar.ShowStatus(Captions.Populating + e.WellObject.Name + Captions.ServerObjects, true);

            // The load runs as a thread pool task with the shared token; if the token is already
            // cancelled before it starts, the body never runs and the continuation sees a
            // cancelled task.
            var exportBackgroundWorker = Task.Factory.StartNew(() =>
            {
                WellboreInfo dataObjectCollection = null;
                try
                {
                    // Calls the adapter for one wellbore; failures come back as AdapterException
                    // and are translated below.
                    dataObjectCollection = _dataContext.SelectedAdapter.LoadWellboreChildren(e.WellObject.WellId, e.WellObject.WellboreId);
                }

                catch (AdapterException ex)
                {
                    #region TryCatch
                    // Failures are turned into AdapterExceptions with user-facing captions,
                    // because InvokeErrorContinuation shows an AdapterException's message as is.
                    // The checks run in order: InvalidOperationException, then DNS failure, then
                    // HTTP 403, 404, 405 and 503. Anything else gets the generic caption naming
                    // the node that failed to load.
                    if (ex.InnerException != null)
                    {
                        if (ex.InnerException is InvalidOperationException)
                            throw new AdapterException(Captions.ServerConnectionError, ex.InnerException);

                        var inner = ex.InnerException as WebException;
                        if (inner != null)
                        {
                            // this is triggered if the domain name cannot be resolved
                            // or if we cannot otherwise talk to the target site
                            // or the protocol is invalid
                            if (inner.Status == WebExceptionStatus.NameResolutionFailure)
                                throw new AdapterException(Captions.FailedToConnectToServer, ex.InnerException);

                            // we can talk to the endpoint, however the HTTP
                            // protocol has been violated
                            if (inner.Status == WebExceptionStatus.ProtocolError)
                            {
                                // Each of the four checks below tests one status code on the same
                                // response, so at most one of them can throw.
                                var response = inner.Response as HttpWebResponse;
                                if (response != null)
                                {
                                    if (response.StatusCode == HttpStatusCode.Forbidden)
                                        throw new AdapterException(Captions.ServerForbidden, ex.InnerException);
                                }

                                if (response != null)
                                {
                                    if (response.StatusCode == HttpStatusCode.NotFound)
                                        throw new AdapterException(Captions.ServerNotFound, ex.InnerException);
                                }

                                if (response != null)
                                {
                                    if (response.StatusCode == HttpStatusCode.MethodNotAllowed)
                                        throw new AdapterException(Captions.ServerConnectionError, ex.InnerException);
                                }

                                if (response != null)
                                {
                                    if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                                        throw new AdapterException(Captions.ServerServiceUnavailable, ex.InnerException);
                                }
                            }
                        }
                    }
                    // The fallback keeps the original inner exception as the cause, while its
                    // message names the expanded node.
                    throw new AdapterException(string.Concat(Captions.FailedToLoad, e.WellObject.Name, Captions.ServerObjects), ex.InnerException);

                    #endregion
                }
                // A null result adds nothing, so the node keeps its Loading placeholder and its
                // status is not set to Populated.
                if (dataObjectCollection != null)
                {
                    // The well and wellbore are found in the model by their ids rather than
                    // through e.WellObject, so the new children are attached to the model's own
                    // tree nodes.
                    var wellInfo = _dataContext.Wells.FirstOrDefault(x => x.WellId == e.WellObject.WellId);
                    if (wellInfo != null)
                    {
                        var children = new List<AvailableDataModel>();
                        var wellboreInfo = wellInfo.Children.FirstOrDefault(x => x.WellboreId == e.WellObject.WellboreId);

                        if (wellboreInfo != null)
                        {
                            //Log and Real-Time Log
                            if (dataObjectCollection.LogInfoList != null)
                            {
                                // A folder is created only when at least one log exists, so an
                                // empty list shows no Data Channels folder.
                                if (dataObjectCollection.LogInfoList.Count > 0)
                                {
                                    var LogFolder = new AvailableDataModel()
                                    {
                                        Parent = wellboreInfo,
                                        Type = WellObjectType.LogFolder,
                                        WellId = wellInfo.WellId,
                                        WellboreId = wellboreInfo.WellboreId,
                                        Name = Captions.DataChannels
                                    };
                                    // A folder's count covers every mapped String-typed
                                    // description in the same well and wellbore, as IsMapped
                                    // defines for LogFolder.
                                    LogFolder.MappingCount = IsMapped(LogFolder);
                                    foreach (LogInfo log in dataObjectCollection.LogInfoList)
                                    {
                                        // Checked once per log, so cancellation stops the build
                                        // between logs.
                                        _token.ThrowIfCancellationRequested();

                                        // The description combines the upper-cased log uid with a
                                        // run-number part, which stays empty when the run number
                                        // is missing or negative; a run number of 3 gives
                                        // RunNumberPrefix followed by "3".
                                        var logInfo = new AvailableDataModel()
                                        {
                                            Parent = LogFolder,
                                            Type = WellObjectType.Log,
                                            WellId = wellInfo.WellId,
                                            WellboreId = wellboreInfo.WellboreId,
                                            Uid = log.Uid,
                                            Name = log.Name,
                                            Description = string.Format(Captions.RunNumberTemplate, (log.Uid ?? string.Empty).ToUpper(), (log.RunNumber.HasValue && log.RunNumber.Value >= 0 ? string.Concat(Captions.RunNumberPrefix, log.RunNumber.Value.ToString()) : string.Empty))
                                        };
                                        // Container nodes get only a count; forceUpdate is left
                                        // false so their IsMapped flag is not set here.
                                        logInfo.MappingCount = IsMapped(logInfo);

                                        //Data Channel Curves
                                        foreach (AvailableDataDescription logCurveInfo in log.LogCurveInfo)
                                        {
                                            _token.ThrowIfCancellationRequested();

                                            // A curve node carries its log's Uid and takes the
                                            // curve code as its Name, which is exactly what
                                            // IsMapped compares for curves.
                                            var dataChannel = new AvailableDataModel()
                                                {
                                                    Parent = logInfo,
                                                    Type = WellObjectType.Curve,
                                                    WellId = wellInfo.WellId,
                                                    WellboreId = wellboreInfo.WellboreId,
                                                    Uid = log.Uid,
                                                    Name = logCurveInfo.Code,
                                                    AvailableDataDescription = logCurveInfo
                                                };

                                            // forceUpdate is true for leaves, so a mapped curve
                                            // also gets its IsMapped flag, not just a count.
                                            dataChannel.MappingCount = IsMapped(dataChannel, true);
                                            logInfo.Children.Add(dataChannel);
                                        }
                                        LogFolder.Children.Add(logInfo);
                                    }
                                    children.Add(LogFolder);
                                }
                            }
                            //Survey
                            if (dataObjectCollection.SurveyInfoList != null)
                            {
                                // As with logs, the Course folder is created only when at least
                                // one survey exists.
                                if (dataObjectCollection.SurveyInfoList.Count > 0)
                                {
                                    var SurveyFolder = new AvailableDataModel()
                                    {
                                        Parent = wellboreInfo,
                                        Type = WellObjectType.SurveyFolder,
                                        WellId = wellInfo.WellId,
                                        WellboreId = wellboreInfo.WellboreId,
                                        Name = Captions.Course
                                    };
                                    SurveyFolder.MappingCount = IsMapped(SurveyFolder);
                                    foreach (var survey in dataObjectCollection.SurveyInfoList)
                                    {
                                        _token.ThrowIfCancellationRequested();

                                        var surveyInfo = new AvailableDataModel()
                                        {
                                            Parent = SurveyFolder,
                                            Type = WellObjectType.Survey,
                                            WellId = wellInfo.WellId,
                                            WellboreId = wellboreInfo.WellboreId,
                                            Uid = survey.Uid,
                                            Name = survey.Name,
                                            AvailableDataDescription = survey
                                        };

                                        // Survey leaves are flagged like curves, matched on
                                        // Real-typed descriptions with the same well, wellbore and
                                        // uid.
                                        surveyInfo.MappingCount = IsMapped(surveyInfo, true);
                                        SurveyFolder.Children.Add(surveyInfo);
                                    }
                                    children.Add(SurveyFolder);
                                }
                            }
                        }

                        // All Done

                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // Done on the UI thread through the Dispatcher. Clear removes the
                            // single Loading placeholder that TryConnection put under each
                            // wellbore, and the wellbore is then marked Populated.
                            wellboreInfo.Children.Clear();
                            wellboreInfo.Children.AddRange(children);
                            wellboreInfo.ChildPopulationStatus = PopulationStatus.Populated;
                        }));
                    }
                }
            }, _token);

            //In the case of an error set a flag so the error can be surfaced up.
            Task continuation = exportBackgroundWorker.ContinueWith(antecedent => InvokeErrorContinuation(antecedent));
            // Only the loading task is tracked; its continuation removes it again whether it
            // succeeded, failed or was cancelled.
            _tasks.Add(exportBackgroundWorker);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            //Unregister events
            StepNavigation.StepChangeRequested -= new EventHandler<StepChangeEventArgs>(ctrlNavigation_StepChangeRequested);
            // Removing a freshly created delegate works because delegates compare equal when their
            // target and method match.
            MappingStep.WellObjectExpanded -= new EventHandler<WellExpandedEventArgs>(ctrlStep2_WellObjectExpanded);

            //Release objects
            _dataContext = null;
            _tasks = null;

            //Call GC
            GC.Collect();
            GCNotificationStatus gcStatus = GC.WaitForFullGCComplete();
            GC.Collect();
        }

        /// <summary>
        /// Disables controls for navigating away and shows the status and kickstarts the connection test
        /// </summary>
        private void ValidateAndSwitch()
        {
            // Navigation is disabled so no second request can start while the test runs. It is
            // enabled again either by TryConnection's dispatcher block on success or by
            // InvokeErrorContinuation on failure.
            StepNavigation.IsEnabled = false;
            WizardStatusBar.ShowStatus(Captions.ValidatingDetails, false);
            // The connection test runs off the UI thread; a thrown AdapterException faults the
            // task, and the continuation reports it.
            var task = Task.Factory.StartNew(() => TryConnection(), _token);
            Task continuation = task.ContinueWith(antecedent => InvokeErrorContinuation(antecedent));
            _tasks.Add(task);
        }

        /// <summary>
        /// Tests the connection by loading the wells of the selected adapter, then moves on to the next step.
        /// </summary>
        private void TryConnection()
        {
            List<WellInfo> wells = null;
            var newWells = new List<AvailableDataModel>();
            try
            {
                // Translation order for failures: a missing cause gives the plain failure caption,
                // then a bad URI, DNS failure, HTTP 403, 404, 405 and 503, then
                // InvalidOperationException, and finally the generic caption with the cause
                // attached.
                wells = _dataContext.SelectedAdapter.LoadWells();
            }
            catch (AdapterException ex)
            {
                // With no inner exception there is nothing to classify, so the plain
                // connection-failed caption is thrown without a cause.
                if (ex.InnerException == null)
                    throw new AdapterException(Captions.ServerConnectionFailed);

                if (ex.InnerException is UriFormatException)
                    throw new AdapterException(Captions.InvalidServerAddress, ex.InnerException);

                var inner = ex.InnerException as WebException;
                if (inner != null)
                {
                    if (inner.Status == WebExceptionStatus.NameResolutionFailure)
                        throw new AdapterException(Captions.FailedToConnectToServer, ex.InnerException);

                    if (inner.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = inner.Response as HttpWebResponse;
                        if (response != null)
                        {
                            if (response.StatusCode == HttpStatusCode.Forbidden)
                                throw new AdapterException(Captions.ServerForbidden, ex.InnerException);
                        }

                        if (response != null)
                        {
                            if (response.StatusCode == HttpStatusCode.NotFound)
                                throw new AdapterException(Captions.ServerNotFound, ex.InnerException);
                        }

                        if (response != null)
                        {
                            if (response.StatusCode == HttpStatusCode.MethodNotAllowed)
                                throw new AdapterException(Captions.ServerConnectionError, ex.InnerException);
                        }

                        if (response != null)
                        {
                            if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                                throw new AdapterException(Captions.ServerServiceUnavailable, ex.InnerException);
                        }
                    }
                }

                // the underlying stack didn't realise this is a POST over HTTP
                // even though it accepts only HTTP as transport
                if (ex.InnerException is InvalidOperationException)
                    throw new AdapterException(Captions.ServerConnectionError, ex.InnerException);

                throw new AdapterException(Captions.ServerConnectionFailed, ex.InnerException);
            }

            // A null wells list is not an error: the dispatcher block below still clears the tree
            // and advances to the mapping step with no wells.
            if (wells != null)
            {
                foreach (var well in wells)
                {
                    // Checked per well and per wellbore, so closing the window stops the build
                    // quickly even for large servers.
                    _token.ThrowIfCancellationRequested();

                    // A well node has Type Well, and IsMapped matches it by well uid alone.
                    var wellObject = new AvailableDataModel() { Type = WellObjectType.Well, WellId = well.UidWell, Name = well.Name };
                    // A well's count covers every mapped description whose UidWell equals this
                    // well's uid, whatever its type.
                    wellObject.MappingCount = IsMapped(wellObject);
                    foreach (var wellbore in well.WellboreInfoList)
                    {
                        _token.ThrowIfCancellationRequested();

                        // Each wellbore starts with a single Loading placeholder child so the tree
                        // shows it as expandable; the expand handler later replaces it with log
                        // and survey folders.
                        var wellboreObject = new AvailableDataModel()
                        {
                            Parent = wellObject,
                            Type = WellObjectType.Wellbore,
                            WellId = wellbore.UidWell,
                            WellboreId = wellbore.UidWellbore,
                            Name = wellbore.Name,
                            Children = new ObservableCollectionEx<AvailableDataModel>() { new AvailableDataModel() { Type = WellObjectType.Loading, Name = Captions.Loading } }
                        };
                        // Wellbores are matched on wellbore uid alone, without comparing the well
                        // uid.
                        wellboreObject.MappingCount = IsMapped(wellboreObject);
                        wellObject.Children.Add(wellboreObject);
                    }
                    newWells.Add(wellObject);
                }
            }

            // Reached only when loading succeeded, since every failure path throws first. On the
            // UI thread it swaps in the new wells, clears the status, re-enables navigation and
            // moves from step 1 to step 2 before showing it.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                _dataContext.Wells.Clear();
                _dataContext.Wells.AddRange(newWells);
                WizardStatusBar.ClearStatus();
                StepNavigation.IsEnabled = true;
                StepNavigation.CurrentStep += 1;
                MakeVisible();
            }));
        }

        /// <summary>
        /// Moves the step on to visible
        /// </summary>
        private void MakeVisible()
        {
            // If the target step is already visible nothing changes; otherwise every step is
            // collapsed and only the target is shown.
            var control = _ctrlSteps[StepNavigation.CurrentStep - 1];
            if (control.IsVisible)
                return;
            _ctrlSteps.ForEach(e => e.Visibility = Visibility.Collapsed);
            control.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Continuation task of TryConnection..this is here to re-throw the exception from the connection test and catch it here so the UI does not crash.
        /// </summary>
        /// <param name="task"></param>
        private void InvokeErrorContinuation(Task task)
        {
            // Runs after every antecedent, whatever the outcome, but only a faulted task produces
            // a message; successful and cancelled tasks are just removed from _tasks.
            if (task.IsFaulted)
            {
                var exceptionMessage = Captions.FailedToTestServerConnection;

                // task.Exception is an AggregateException, and its InnerException is the first
                // exception thrown. AdapterException messages are already user-facing captions,
                // while any other type gets the generic connection-test caption.
                if (task.Exception.InnerException is AdapterException)
                    exceptionMessage = task.Exception.InnerException.Message;

                // Status and navigation changes go through the Dispatcher because this
                // continuation runs off the UI thread. Re-enabling navigation undoes
                // ValidateAndSwitch's disable. The ConnectionExceptionOccurred event below, by
                // contrast, is raised directly on the continuation's thread.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    WizardStatusBar.ShowStatus(exceptionMessage, true, StatusType.Error);
                    StepNavigation.IsEnabled = true;
                }));

                //Send exception to callback.
                RaiseConnectionExceptionOccurred
                    (
                        new ExceptionOccurredEventArgs
                            (
                                false,
                                task.Exception, // exception List<Exception> can be included for further debugging
                                EditedConnectionId == Guid.Empty ? "New Wizard Connection" : _dataContext.SelectedAdapter.Config.ConnectionName,
                                EditedConnectionId == Guid.Empty ? ValueType.ExceptionSource.IntegrationInterface : ValueType.ExceptionSource.Preferences
                            )
                   );
            }
            // Removing the finished task means Closing later waits only on tasks that are still
            // pending.
            var removed = _tasks.Remove(task);
        }

        /// <summary>
        /// Counts the mapped data descriptions that belong to the specified well object.
        /// </summary>
        /// <param name="wellObject">The well object.</param>
        /// <param name="forceUpdate">if set to <c>true</c> the object is flagged as mapped when a match is found.</param>
        /// <returns>The number of matching mapped data descriptions.</returns>
        private int IsMapped(AvailableDataModel wellObject, bool forceUpdate = false)
        {
            // With no requested data nothing can be mapped, so every node count is zero.
            if (_dataContext.RequestedDataDescriptions == null)
                return 0;

            var mapped = 0;
            foreach (var desc in _dataContext.RequestedDataDescriptions)
            {
                // Only entries marked IsMapped contribute, so descriptions kept on an unmapped
                // entry are ignored.
                if (!desc.IsMapped)
                    continue;
                foreach (var data in desc.AvailableDataDescription)
                {
                    // Matching depends on the node type. A Well matches on well uid and a Wellbore
                    // on wellbore uid. LogFolder, Log and Curve need String-typed descriptions in
                    // the same well and wellbore, with Log also matching uid and Curve matching
                    // uid and code. SurveyFolder and Survey do the same for Real-typed
                    // descriptions. For example, two mapped String curves from log L1 in wellbore
                    // B give L1's node a count of 2 and each curve node a count of 1.
                    if ((wellObject.Type == WellObjectType.Well && data.UidWell == wellObject.WellId ||
                        (wellObject.Type == WellObjectType.Wellbore && data.UidWellbore == wellObject.WellboreId) ||
                        (wellObject.Type == WellObjectType.LogFolder && data.Type == ValueType.EDataType.String && data.UidWell == wellObject.WellId && data.UidWellbore == wellObject.WellboreId) ||
                        (wellObject.Type == WellObjectType.Log && data.Type == ValueType.EDataType.String && data.UidWell == wellObject.WellId && data.UidWellbore == wellObject.WellboreId && data.Uid == wellObject.Uid) ||
                        (wellObject.Type == WellObjectType.Curve && data.Type == ValueType.EDataType.String && data.UidWell == wellObject.WellId && data.UidWellbore == wellObject.WellboreId && data.Uid == wellObject.Uid && data.Code == wellObject.Name) ||
                        (wellObject.Type == WellObjectType.SurveyFolder && data.Type == ValueType.EDataType.Real && data.UidWell == wellObject.WellId && data.UidWellbore == wellObject.WellboreId) ||
                        (wellObject.Type == WellObjectType.Survey && data.Type == ValueType.EDataType.Real && data.UidWell == wellObject.WellId && data.UidWellbore == wellObject.WellboreId && data.Uid == wellObject.Uid)))
                    {
                        // Every matching description adds one, so a single entry holding several
                        // descriptions can add several to the count.
                        mapped++;
                        // forceUpdate can only set the flag to true; nothing here clears it when
                        // no match is found.
                        if (forceUpdate)
                            wellObject.IsMapped = true;
                    }
                }
            }

            return mapped;
        }
        /// <summary>
        /// Fires a ConnectionExceptionOccurred event
        /// </summary>
        /// <param name="e"></param>
        public void RaiseConnectionExceptionOccurred(ExceptionOccurredEventArgs e)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave it null.
            EventHandler<ExceptionOccurredEventArgs> handler = ConnectionExceptionOccurred;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Allows the Connection Wizard to let the parent know an exception has happened when testing a connection.
        /// </summary>
        public event EventHandler<ExceptionOccurredEventArgs> ConnectionExceptionOccurred;

        #endregion
    }
}
