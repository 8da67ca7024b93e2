using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Notifications;
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.ViewManager;

namespace FENVITEC.IP.GraphicalWorkflow
{
    /// <summary>
    /// Implementation of the base class that handles calling the IP form classes.
    /// One class per each user program.
    /// This can be completely different for each program.
    /// Use shared library when possible.
    /// Look in the Calculations folder to see if there is a similar class for most of this information.
    /// </summary>
    public class UserFormulaWorkflowItem : WorkflowItemBase<UserFormulaModule>
    {
        // local reference to specific form
        protected IFormula UserFormula;

        // list of curves to display in Output column
        private readonly List<ICurve> _outputCurves = new List<ICurve>();

        /// <summary>
        /// The form is created by type name through the view manager and owned by the main form; if
        /// the cast to IFormula fails, UserFormula stays null, and GetProperties and RunModule
        /// check for that.
        /// </summary>
        public UserFormulaWorkflowItem()
        {
            // create an instance of the form
            UserFormula = UI.ViewManager.ViewManager.StartForm("FENVITEC.IP.UI.WinForms.Calculations.UserFormula.FormulaForm, FENVITEC.IP.UI", "CreateInstance", new object[] { Borland.Vcl.Units.Forms.Application.MainForm }) as IFormula;
            
            // implement these as needed for internal validation and logic
            IsValidModule = true;
            CanRunPlot = true;
            CanRunModule = true;
            PlotImplemented = false;
        }

        /// <summary>
        /// Filled only by a successful RunModule and cleared at the start of each run, so it never
        /// holds curves from an earlier run.
        /// </summary>
        public override IEnumerable<ICurve> OutputCurves
        {
            get { return _outputCurves; }
        }

        /// <summary>
        /// getAllErrors is not used here; the form's own validation decides the errors.
        /// </summary>
        public override void Validate(bool getAllErrors)
        {
            //use this method to update the module if the rules have changed.  
            //The CanRunModule boolean is set in the UI.
            if (UserFormula == null)
            {
                return;
            }
            LoadParameterSet();
            // The parameter set is loaded before the fields are validated, so the checks run
            // against the saved layout values and not against whatever the form last held.
            UserFormula.ValidateInputFields();
            // CanRunModule is recomputed on every validation, so a failed run can be cleared by
            // validating again.
            CanRunModule = ModuleIsValid();
        }

        #region INotifyPropertyChanged Methods

        /// <summary>
        /// When UserFormula is null the base bag is returned without WorkflowParameterSet.
        /// </summary>
        public override IPropertyBag GetProperties()
        {
            var bag = base.GetProperties();

            if (UserFormula == null)
            {
                return bag;
            }

            //the workflow layout contains all the module properties, so set whenever this is called
            var paraSet = string.IsNullOrWhiteSpace(Module.WorkflowParameterSet) ? UserFormula.GetParameters() : Module.WorkflowParameterSet;
            bag.Add(MemberHelper.GetPropertyName<UserFormulaModule>(module => module.WorkflowParameterSet), paraSet);

            return bag;
        }

        public override void SetProperties(IPropertyBag properties)
        {
            base.SetProperties(properties);
            // The cast is a direct cast: the key must be present in the bag and must hold a string
            // or null.
            Module.WorkflowParameterSet = (string) properties[MemberHelper.GetPropertyName<UserFormulaModule>(module => module.WorkflowParameterSet)];
        }

        /// <summary>
        /// Uses the same fallback as GetProperties: a blank saved set reloads the form's own
        /// parameters.
        /// </summary>
        private void LoadParameterSet()
        {
            var paraSet = string.IsNullOrWhiteSpace(Module.WorkflowParameterSet) ? UserFormula.GetParameters() : Module.WorkflowParameterSet;
            UserFormula.LoadParameterSet(paraSet);
        }

        /// <summary>
        /// Replaces the item's errors with the form's current list, so stale errors from an earlier
        /// check never remain.
        /// </summary>
        private bool ModuleIsValid()
        {
            //update the error text
            ValidationErrors.Clear();
            foreach (var errMessage in UserFormula.ValidationErrors)
            {
                ValidationErrors.Add(errMessage);
            }

            //only run if there are no validation errors.
            return !ValidationErrors.Any();
        }

        #endregion

        #region Execute Workflow

        /// <summary>
        /// Returns Failure without running when the form is missing or the last validation blocked
        /// the run.
        /// </summary>
        public override RunResultType RunModule(INotificationTokens notificationTokens)
        {
            base.RunModule(notificationTokens);

            //make sure IP calculation form is there and can run
            if (UserFormula == null || !CanRunModule)
            {
                return RunResultType.Failure;
            }

            _outputCurves.Clear();

            //all the module information is currently stored in the Module class
            //but, there could be other stuff in your user form that needs to be retrieved, let's load that too
            if (!string.IsNullOrWhiteSpace(Module.WorkflowParameterSet))
            {
                // A blank saved set leaves the form's current parameters in place.
                UserFormula.LoadParameterSet(Module.WorkflowParameterSet);
            }

            #region Run the Program and Validate

            // The form reports run errors through ValidationErrors, so they are read again after
            // the run.
            UserFormula.RunFormula();

            #endregion

            //set the run status
            if (ModuleIsValid())
            {
                _outputCurves.Add(UserFormula.OutputCurve);
                return RunResultType.Success;
            }

            // After a failed run the item stays blocked until Validate is called again.
            CanRunModule = false;
            return RunResultType.Failure;
        }

        #endregion
    }
}
