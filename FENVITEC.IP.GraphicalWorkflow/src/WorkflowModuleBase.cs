/*
 * Holds the settings of a workflow step (its name, help id and whether it has several setup forms)
 * on a ModelBase, and every setter goes through SetField. GetProperties writes Name and HelpId
 * into a property bag, and SetProperties reads them back under the same keys. UndoChanges restores
 * all three from the saved state. CutoffAndSummationModule sets its kind and defaults in its
 * constructor and also reads its parameter-set text from the bag.
 */
using System;
using FENVITEC.IP.ModelUtilities;

namespace FENVITEC.IP.GraphicalWorkflow
{
    /// <summary>
    /// The settings of a workflow step. Its properties go into a layout as a property bag
    /// (GetProperties) and come back from it (SetProperties); a subclass adds its own to both.
    /// </summary>
    [Serializable]
    public abstract class WorkflowModuleBase<T> : ModelBase<T>, IWorkflowModule where T : WorkflowModuleBase<T>
    {
        private string name;
        private int helpId;
        private bool multipleSetupForms;

        public string Name
        {
            get { return name; }
            set { SetField(ref name, value, () => Name); }
        }

        public int HelpId
        {
            get { return helpId; }
            set { SetField(ref helpId, value, () => HelpId); }
        }

        public AppConstants.GraphicalWorkflow.WorkflowLayoutItemType WorkflowItemType { get; protected set; }

        public bool MultipleSetupForms
        {
            get { return multipleSetupForms; }
            set { SetField(ref multipleSetupForms, value, () => MultipleSetupForms); }
        }

        protected override void UndoChanges()
        {
            base.UndoChanges();
            // Restores through the setters rather than the fields, so each value passes through
            // SetField like any other assignment.
            var state = GetSavedState();
            Name = state.Name;
            HelpId = state.HelpId;
            MultipleSetupForms = state.MultipleSetupForms;
        }

        public virtual IPropertyBag GetProperties()
        {
            var properties = new PropertyBag();
            // Keys come from the same property expressions that SetProperties reads by, so the
            // writer and the reader stay matched.
            properties.Add(MemberHelper.GetPropertyName<T>(x => x.Name), Name);
            properties.Add(MemberHelper.GetPropertyName<T>(x => x.HelpId), HelpId);
            return properties;
        }

        public virtual void SetProperties(IPropertyBag properties)
        {
            // Casting this to T relies on each subclass naming itself as T, as
            // CutoffAndSummationModule does.
            SetPropertyFromDictionary((T)this, x => x.Name, properties);
            SetPropertyFromDictionary((T)this, x => x.HelpId, properties);
        }

        public IWorkflowModule ShallowClone()
        {
            // MemberwiseClone copies fields only, so the clone shares any referenced objects with
            // this module.
            return (IWorkflowModule)MemberwiseClone();
        }
    }

    /// <summary>Holds the Cutoff and Summation parameter set of a step as one text blob, restored by the step.</summary>
    public class CutoffAndSummationModule : WorkflowModuleBase<CutoffAndSummationModule>
    {
        public CutoffAndSummationModule()
        {
            WorkflowItemType = AppConstants.GraphicalWorkflow.WorkflowLayoutItemType.CutoffAndSummation;
            Name = "Cutoff and Summation";
            MultipleSetupForms = false;
        }

        public string WorkflowParameterSet { get; set; }

        public override void SetProperties(IPropertyBag properties)
        {
            // The base reads Name and HelpId first, then this reads the parameter-set text from
            // the same bag.
            base.SetProperties(properties);
            SetPropertyFromDictionary(this, x => x.WorkflowParameterSet, properties);
        }
    }
}
