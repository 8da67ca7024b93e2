/*
 * Contract for one node of a graphical workflow: an IWorkflowModule placed on a layout
 * (IpLocation, IsSingleSelect) and run against a Well. In the implementations shown, Validate
 * fills ValidationErrors and sets CanRunModule from them, and RunModule returns a RunResultType.
 * GetProperties and SetProperties round-trip module settings through a property bag, for example
 * the module's WorkflowParameterSet entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Notifications;
using FENVITEC.IP.GraphicalWorkflow.CurveMatching;
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;

namespace FENVITEC.IP.GraphicalWorkflow
{
    /// <summary>
    ///     <para>Interface that defines all necessary properties and methods for all workflow items in the user program</para>
    /// </summary>
    public interface IWorkflowItem : INotifyPropertyChanged
    {
        Guid Id { get; set; }

        IWell Well { get; set; }

        IWorkflowModule Module { get; }

        string ModuleName { get; }

        bool IsValidModule { get; }

        bool CanRunModule { get; }

        bool CanRunPlot { get; }

        bool PlotImplemented { get; }

        IList<string> PlotFiles { get; }

        string DefaultPlotName { get; }

        OperationModeType OperationMode { get; set; }

        bool CanShowItemButtons { get; }

        bool IncludeInRun { get; set; }

        int RunSequenceNumber { get; set; }

        IIpPoint IpLocation { get; set; }

        bool IsSingleSelect { get; set; }

        WorkflowModuleRunStatusType RunStatus { get; }

        ICollection<string> ValidationErrors { get; }

        bool CanCancelInProgress { get; }

        bool RaisePropertyChangedEvents { get; set; }

        IEnumerable<ICurve> OutputCurves { get; }

        /// <summary>
        /// In the zoned implementation, a null matcher or a matcher with no CurveMatchRule leaves
        /// every input curve name unchanged.
        /// </summary>
        ICurveMatcher CurveMatcher { get; set; }

        void Validate();

        void Validate(bool getAllErrors);

        /// <summary>
        /// In the shown implementations this returns Failure without running anything when
        /// CanRunModule is false.
        /// </summary>
        RunResultType RunModule(INotificationTokens notificationTokens);

        RunResultType ValidateAndRun(INotificationTokens notificationTokens);

        void ResetRunStatus();

        void DeleteSelf();

        event EventHandler Deleting;

        void SetSessionState(ModuleSessionState state);
        ModuleSessionState GetSessionState();

        IPropertyBag GetProperties();

        /// <summary>
        /// Implementations read keys written by GetProperties; the user formula item casts its
        /// WorkflowParameterSet entry straight to string.
        /// </summary>
        void SetProperties(IPropertyBag properties);
    }

    /// <summary>
    /// This Module hides the read-only one above with a typed, settable property, so holders of the
    /// generic type can assign a concrete module.
    /// </summary>
    public interface IWorkflowItem<T> : IWorkflowItem, INotifyPropertyChanged where T : IWorkflowModule
    {
        T Module { get; set; }
    }
}
