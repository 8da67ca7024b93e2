using System;
using System.Collections.Generic;
using System.ComponentModel;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Interpretation;
using FENVITEC.IP.Core.Notifications;
using FENVITEC.IP.GraphicalWorkflow.CurveMatching;
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;

namespace FENVITEC.IP.GraphicalWorkflow
{
    /// <summary>
    /// A step of a graphical workflow around its module (the step's settings). The runner sets
    /// the well, validates the step, runs it (ValidateAndRun) and reads its output curves; a step
    /// that is running sees the user's cancel through IsCancelled. The step's properties are
    /// those of its module.
    /// </summary>
    public abstract class WorkflowItemBase<T> : IWorkflowItem<T> where T : IWorkflowModule, new()
    {
        private readonly List<string> validationErrors = new List<string>();
        private INotificationTokens notificationTokens;
        private bool includeInRun = true;
        private WorkflowModuleRunStatusType runStatus = WorkflowModuleRunStatusType.Ready;

        protected WorkflowItemBase()
        {
            Id = Guid.NewGuid();
            Module = new T();
            IpLocation = new IpPoint();
            RaisePropertyChangedEvents = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler Deleting;

        public Guid Id { get; set; }

        public IWell Well { get; set; }

        public T Module { get; set; }

        IWorkflowModule IWorkflowItem.Module
        {
            get { return Module; }
        }

        public string ModuleName
        {
            get { return Module == null ? string.Empty : Module.Name; }
        }

        public bool IsValidModule { get; protected set; }

        public bool CanRunModule { get; protected set; }

        public bool CanRunPlot { get; protected set; }

        public bool PlotImplemented { get; protected set; }

        public virtual IList<string> PlotFiles
        {
            get { return new List<string>(); }
        }

        public virtual string DefaultPlotName
        {
            get { return string.Empty; }
        }

        public OperationModeType OperationMode { get; set; }

        public bool CanShowItemButtons
        {
            get { return OperationMode == OperationModeType.Design || OperationMode == OperationModeType.DesignOnly; }
        }

        public bool IncludeInRun
        {
            get { return includeInRun; }
            set
            {
                includeInRun = value;
                ResetRunStatus();
            }
        }

        public int RunSequenceNumber { get; set; }

        public IIpPoint IpLocation { get; set; }

        public bool IsSingleSelect { get; set; }

        public WorkflowModuleRunStatusType RunStatus
        {
            get { return runStatus; }
            protected set
            {
                runStatus = value;
                OnPropertyChanged("RunStatus");
            }
        }

        public ICollection<string> ValidationErrors
        {
            get { return validationErrors; }
        }

        /// <summary>A running step can be stopped by the user only where the step says so.</summary>
        public virtual bool CanCancelInProgress
        {
            get { return false; }
        }

        public bool RaisePropertyChangedEvents { get; set; }

        public abstract IEnumerable<ICurve> OutputCurves { get; }

        public ICurveMatcher CurveMatcher { get; set; }

        /// <summary>True once the user asked the running step to stop.</summary>
        protected bool IsCancelled
        {
            get { return notificationTokens != null && notificationTokens.IsCancellationRequested; }
        }

        public void Validate()
        {
            Validate(false);
        }

        /// <summary>A step with a module can run; steps check their own settings.</summary>
        public virtual void Validate(bool getAllErrors)
        {
            ValidationErrors.Clear();
            IsValidModule = Module != null;
            CanRunModule = IsValidModule;
        }

        /// <summary>Takes the run's tokens; the step's own run follows in the override.</summary>
        public virtual RunResultType RunModule(INotificationTokens notificationTokens)
        {
            this.notificationTokens = notificationTokens;
            return CanRunModule ? RunResultType.Success : RunResultType.Failure;
        }

        /// <summary>Validates the step and runs it when it can, keeping the outcome in RunStatus.</summary>
        public RunResultType ValidateAndRun(INotificationTokens notificationTokens)
        {
            Validate(false);
            if (!CanRunModule)
            {
                RunStatus = WorkflowModuleRunStatusType.Failure;
                return RunResultType.Failure;
            }
            RunStatus = WorkflowModuleRunStatusType.InProgress;
            RunResultType result = RunResultType.Failure;
            try
            {
                result = RunModule(notificationTokens);
            }
            finally
            {
                RunStatus = result == RunResultType.Success ? WorkflowModuleRunStatusType.Success : WorkflowModuleRunStatusType.Failure;
            }
            return result;
        }

        public void ResetRunStatus()
        {
            RunStatus = IncludeInRun ? WorkflowModuleRunStatusType.Ready : WorkflowModuleRunStatusType.NotIncluded;
        }

        public void DeleteSelf()
        {
            Deleting?.Invoke(this, EventArgs.Empty);
        }

        public virtual void SetSessionState(ModuleSessionState state)
        {
            IsSingleSelect = state.Selected;
        }

        public virtual ModuleSessionState GetSessionState()
        {
            return new ModuleSessionState { ModuleId = Id, Selected = IsSingleSelect };
        }

        public virtual IPropertyBag GetProperties()
        {
            return Module.GetProperties();
        }

        public virtual void SetProperties(IPropertyBag properties)
        {
            Module.SetProperties(properties);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (RaisePropertyChangedEvents)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A step that runs a parameter set of the well (an interpretation of kind zoneSetType): the
    /// well's first set of that kind, made when the well has none. The step can run once the set
    /// has zones and curves to calculate.
    /// </summary>
    public abstract class InterpWorkflowItemBase<TModule, TInterp> : WorkflowItemBase<TModule>
        where TModule : IWorkflowModule, new()
        where TInterp : Interp
    {
        private readonly ZoneSet zoneSetType;

        protected InterpWorkflowItemBase(ZoneSet zoneSetType)
        {
            this.zoneSetType = zoneSetType;
        }

        /// <summary>The well's parameter set of the step's kind; null without a well.</summary>
        protected TInterp GetInterp()
        {
            if (Well == null)
                return null;
            var zoneSets = Well.ZoneSetManager;
            return zoneSets.GetExecutableZoneSet(zoneSets.GetStringFromZoneSet(zoneSetType)) as TInterp
                   ?? (TInterp)Activator.CreateInstance(typeof(TInterp), Well.IndexNumber, 1);
        }

        public override void Validate(bool getAllErrors)
        {
            base.Validate(getAllErrors);
            var interp = GetInterp();
            if (interp == null || !interp.CanRun())
                ValidationErrors.Add("The well has no " + ModuleName + " parameter set with zones to calculate.");
            CanRunModule = ValidationErrors.Count == 0;
        }

        public override RunResultType RunModule(INotificationTokens notificationTokens)
        {
            base.RunModule(notificationTokens);
            if (!CanRunModule)
                return RunResultType.Failure;
            return GetInterp().CalculateAllZones() ? RunResultType.Success : RunResultType.Failure;
        }
    }
}
