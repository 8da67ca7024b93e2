using System.ComponentModel;
using FENVITEC.IP.Core;
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;

namespace FENVITEC.IP.GraphicalWorkflow
{
    /// <summary>
    /// <para>Interface that defines all necessary properties and methods for the model class that contains all items maintained with the user api.</para>
    ///     <para>Validation Rules:</para>
    ///     <para>Do not leave 'ModuleError' empty. 'ModuleError' must have a value if there are errors,</para>
    ///     <para>otherwise 'Source Exists' will display a red error bar</para>
    ///     <para>and 'Validate and Build Workflow' will not display data. </para>
    /// </summary>
    public interface IWorkflowModule : IModelBase, INotifyPropertyChanged, IDataErrorInfo,IShallowClonable<IWorkflowModule>
    {
        /// <summary>
        /// A module's IDataErrorInfo text feeds the editor's error display, as set out in the
        /// summary above.
        /// </summary>
        string Name { get; set; }

        int HelpId { get; set; }

        AppConstants.GraphicalWorkflow.WorkflowLayoutItemType WorkflowItemType { get; }

        bool MultipleSetupForms { get; set; }

        /// <summary>
        /// Properties round-trip through the layout file, so the keys written must be readable by
        /// SetProperties.
        /// </summary>
        IPropertyBag GetProperties();

        void SetProperties(IPropertyBag properties);
    }
}
