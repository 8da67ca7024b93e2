using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using FENVITEC.IP.UI.ViewManager;
using FENVITEC.IP.Services.Interfaces.ViewManager;
using Borland.Vcl;

namespace FENVITEC.IP.UI.ViewManager
{
    /// <summary>
    /// View Manager allows for dynamic instantiation of forms and controls made in WindowsForms 
    /// as well as Borland styled forms (its predecessor) and for use in the FENVITEC standard internalized 
    /// structure.
    /// </summary>
    public static class ViewManager
    {
        #region Public Methods
        /// <summary>
        /// Starts the form/class/app by looking at the form type name
        /// and invoking the static method defined on the form
        /// </summary>
        /// <param name="formTypeName">AssemblyQualifiedName pointing to a form</param>
        /// <param name="entryMethod">The name of the method to be invoked.</param>
        /// <param name="args">Any arguments to pass</param>
        /// <returns>Whatever is returned from the executing method.</returns>
        public static object StartForm(string formTypeName, string entryMethod, params object[] args)
        {
            // Every static method delegates to Instance, so replacing that field redirects all
            // callers at once.
            return Instance.StartForm(formTypeName, entryMethod, args);
        }

        /// <summary>
        /// Starts the form/class/app by looking at the form type name
        /// and invoking the static method defined on the form
        /// </summary>
        /// <param name="formTypeName">AssemblyQualifiedName pointing to a form</param>
        /// <param name="entryMethod">The name of the method to be invoked.</param>
        /// <returns>Whatever is returned from the executing method.</returns>
        public static object StartForm(string formTypeName, string entryMethod)
        {
            // A null array means the entry method is called with no arguments.
            return Instance.StartForm(formTypeName, entryMethod, null);
        }

        /// <summary>
        /// Will show a given modeless form instance passed in as an argument.
        /// </summary>
        /// <param name="formTypeName"></param>
        /// <returns></returns>
        public static object ShowForm(string formTypeName)
        {
            // The returned object is a Form or a TForm depending on which base the named type
            // derives from.
            return Instance.ShowForm(formTypeName);
        }

        /// <summary>
        /// Will show a given modeless form instance passed in as an argument.
        /// </summary>
        /// <param name="formTypeName"></param>
        /// <returns></returns>
        public static object ShowForm(string formTypeName, object owner)
        {
            // For Windows Forms forms the owner is used as the parent window only when it
            // implements IWin32Window; it must be a Component or null in any case.
            return Instance.ShowForm(formTypeName, owner);
        }

        /// <summary>
        /// Will show a given ModalForm based on the typeName
        /// and provide a reference parameter to the caller of that function
        /// So in the event there are modifications in the view (handled based on some functionality
        /// on the called form or an InteliView) then we want to provide the caller the newly modified
        /// object. Does not use InteliView to show in MDI Container...yet.
        /// </summary>
        /// <param name="formTypeName"></param>
        /// <param name="formTypeName"></param>
        /// <returns></returns>
        public static object ShowDialog(string formTypeName)
        {
            // Returns only after the dialog closes; the caller gets the closed form to read
            // results from.
            return Instance.ShowDialog(formTypeName);
        }

        /// <summary>
        /// Will show a given ModalForm based on the typeName
        /// and provide a reference parameter to the caller of that function
        /// So in the event there are modifications in the view (handled based on some functionality
        /// on the called form or an InteliView) then we want to provide the caller the newly modified
        /// object. Does not use InteliView to show in MDI Container...yet.
        /// </summary>
        /// <param name="formTypeName"></param>
        /// <param name="formTypeName"></param>
        /// <returns></returns>
        public static object ShowDialog(string formTypeName, object owner)
        {
            // For VCL dialogs the owner becomes the popup parent only when it is a TCustomForm.
            return Instance.ShowDialog(formTypeName, owner);
        }

        /// <summary>
        /// Maintains a driectory keyed off of assembly qualified form names
        /// of all currently instantiated singleInstance forms. This prevents
        /// mutltiple instances of a singleInstance form from being displayed.
        /// 
        /// The method checks the directory to see if an instance of the specified form
        /// type currently exists, if it exists it simply brings it to the front 
        /// else it calls the regular show method to show the form.
        /// </summary>
        /// <param name="formTypeName">the full assembly-qualified name of the form type</param>
        /// <returns></returns>
        public static object ShowSingleInstance(string formTypeName)
        {
            // Single-instance tracking is held in a static dictionary inside DefaultViewManager,
            // so it is shared by every DefaultViewManager, not tied to Instance.
            return Instance.ShowSingleInstance(formTypeName);
        }

        /// <summary>
        /// Maintains a driectory keyed off of assembly qualified form names
        /// of all currently instantiated singleInstance forms. This prevents
        /// mutltiple instances of a singleInstance form from being displayed.
        /// 
        /// The method checks the directory to see if an instance of the specified form
        /// type currently exists, if it exists it simply brings it to the front 
        /// else it calls the regular show method to show the form.
        /// </summary>
        /// <param name="formTypeName">the full assembly-qualified name of the form type</param>
        /// <param name="owner">Form owner, can be null</param>
        /// <returns></returns>
        public static object ShowSingleInstance(string formTypeName, object owner)
        {
            // The same type name string must be used on every call for the existing window to be
            // found again.
            return Instance.ShowSingleInstance(formTypeName, owner);
        }

        /// <summary>
        /// Will call the findType method to locate our type and then attempt to create an instance of it.
        /// </summary>
        /// <param name="typeName">Assembly Qualified Type Name</param>
        /// <param name="args">any arguments to pass to the ctor</param>
        /// <returns>A control instance.</returns>
        public static Control CreateControl(string typeName, params object[] args)
        {
            // Instance is typed as IViewManager, so the as-cast gives null and throws
            // NullReferenceException if a replacement does not also implement IControlFactory.
            return (Instance as IControlFactory).CreateControl(typeName, args);
        }

        /// <summary>
        /// Will call the findType method to locate our type and then attempt to create an instance of it.
        /// </summary>
        /// <param name="typeName">Assembly Qualified Type Name</param>
        /// <returns>A control instance.</returns>
        public static Control CreateControl(string typeName)
        {
            // The type must derive from Control, otherwise an ArgumentException is thrown before
            // construction.
            return (Instance as IControlFactory).CreateControl(typeName,null);
        }

        /// <summary>
        /// Will call the findType method to locate our type and then attempt to create an instance of it.
        /// </summary>
        /// <param name="typeName">Assembly Qualified Type Name</param>
        /// <param name="args">parameters for the new form</param>
        /// <returns>A Form/TForm instance.</returns>
        public static object CreateForm(string typeName, params object[] args)
        {
            // Returns null, not an exception, when the type derives from neither Form nor TForm.
            return Instance.CreateForm(typeName, args);
        }
        #endregion

        #region Instance

        /// <summary>
        /// When implementation is changed or needed, please change here. (DefaultViewManager)
        /// </summary>
        public static IViewManager Instance = new DefaultViewManager();

        #endregion
    }
}
