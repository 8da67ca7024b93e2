using System;
using System.ComponentModel;
using System.Collections.Generic;

using System.Reflection;
using System.Windows.Forms;
using FENVITEC.IP.Services.Interfaces.ViewManager;
using FENVITEC.IP.UI.ViewManager;
using Borland.Vcl;

namespace FENVITEC.IP.UI.ViewManager
{
	/// <summary>
	/// Takes the string form type name and uses reflection
	/// to instantiate and execute the set method name with
	/// the given arguments.
	/// It is built to work with Windows Forms main forms and
	/// modal/modeless child forms (ShowDialog/Show) and of course
	/// static methods within that form.
	/// </summary>
	public class DefaultViewManager : IViewManager, IControlFactory
	{
	    #region Public Methods (and All Private Implementations)
	    /// <summary>
		/// Starts the form/class/app by looking at the form type name
		/// and invoking the static method defined on the form
		/// </summary>
		/// <param name="formTypeName">AssemblyQualifiedName pointing to a form</param>
		/// <param name="entryMethod">The name of the method to be invoked.</param>
		/// <param name="args">Any arguments to pass</param>
		/// <returns>Whatever is returned from the executing method.</returns>
		public object StartForm(string formTypeName, string entryMethod, params object[] args)
		{
		    // GetForm throws ArgumentException when the name resolves to neither a Form nor a
		    // TForm subclass, so the entry method must live on a form type, not on an arbitrary
		    // class.
		    Type t = GetForm(formTypeName);
            object formEntry = null;
            // Only public static methods declared on the form type itself are found; an inherited
            // static entry method is not, and a missing name throws MissingMethodException.
            formEntry = t.InvokeMember(entryMethod,
                           BindingFlags.InvokeMethod |
                           BindingFlags.Public |
                           BindingFlags.Static |
                           BindingFlags.DeclaredOnly,
                           null, null, args);
            return formEntry;
		}

	    /// <summary>
	    /// Starts the form/class/app by looking at the form type name
	    /// and invoking the static method defined on the form
	    /// </summary>
	    /// <param name="formTypeName">AssemblyQualifiedName pointing to a form</param>
	    /// <param name="entryMethod">The name of the method to be invoked.</param>
	    /// <returns>Whatever is returned from the executing method.</returns>
	    public object StartForm(string formTypeName, string entryMethod)
		{
			// The null goes through as the args array, which InvokeMember treats as no arguments,
			// so the entry method must take no parameters.
			return StartForm(formTypeName, entryMethod, null);
		}		
		
		public object ShowForm(string formTypeName)
		{
            // A null owner shows a Windows Forms form unowned and passes a null owner to a VCL
            // form's constructor.
            return ShowHelper(formTypeName, null, false);
		}
		
		public object ShowForm(string formTypeName, object owner)
		{
		    return ShowHelper(formTypeName, owner, false);
		}

	    /// <summary>
	    /// Will show a given ModalForm based on the typeName
	    /// and provide a reference parameter to the caller of that function
	    /// So in the event there are modifications in the view (handled based on some functionality
	    /// on the called form or an InteliView) then we want to provide the caller the newly modified
	    /// object. Does not use InteliView to show in MDI Container...yet.
	    /// </summary>
	    /// <param name="formTypeName"></param>
	    /// <returns></returns>
	    public object ShowDialog(string formTypeName)
	    {
	        return ShowHelper(formTypeName, null, true);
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
	    public object ShowDialog(string formTypeName, object owner)
	    {
            return ShowHelper(formTypeName, owner, true);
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
        public object ShowSingleInstance(string formTypeName)
        {
            return this.ShowSingleInstance(formTypeName, null);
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
        public object ShowSingleInstance(string formTypeName, object owner)
        {
            object frmInstance =  null;
            // The key is the exact string passed in, so two different spellings of the same type
            // name give two separate instances.
            if (singleInstances.TryGetValue(formTypeName, out frmInstance))
            {
                //use WindowsForms.Form if found or use TForm.You can always Cast it to the correct type.
                Form formInstance = frmInstance as Form;
                // A Windows Forms instance that was hidden but not disposed is still registered,
                // so it is shown again rather than recreated.
                if (formInstance != null)
                {
                    if (formInstance.Visible == true)
                    {
                        formInstance.BringToFront();
                    }
                    else
                    {
                        // The owner must be null or an IWin32Window, or this cast throws
                        // InvalidCastException.
                        formInstance.Show((IWin32Window)owner);
                    }
                }
                else
                {
                    TForm vclFormInstance = frmInstance as TForm;
                    if (vclFormInstance != null)
                    {
                        // A registered VCL form is shown every time, without checking visibility
                        // or bringing it forward.
                        vclFormInstance.Show();
                    }
                }
            }
            else
            {
                // ShowForm throws before anything is registered, so a failed lookup leaves the
                // dictionary unchanged.
                frmInstance = this.ShowForm(formTypeName, owner);
                Component instance = frmInstance as Component;
                if (instance != null)
                {
                    // Only Component instances remove themselves on dispose; anything else would
                    // stay registered for the process lifetime.
                    instance.Disposed += delegate
                    {
                        singleInstances.Remove(formTypeName);
                    };
                }
                // The entry is added after the form is already shown, and the shared static
                // dictionary has no locking, so calls are expected on the UI thread.
                singleInstances[formTypeName] = frmInstance;
            }

            return frmInstance;
        }
	    #endregion

	    #region IControlFacoryImplmentation
	    /// <summary>
		/// Will call the findType method to locate our type and then attempt to create an instance of it.
		/// </summary>
		/// <param name="typeName">Assembly Qualified Type Name</param>
		/// <param name="args">any arguments to pass to the ctor</param>
		/// <returns>A control instance.</returns>
		public Control CreateControl(string typeName, params object[] args)
		{
			return GetFormTypeInstance<Control>(typeName, args);
		}
		
		/// <summary>
		/// Will call the findType method to locate our type and then attempt to create an instance of it.
		/// </summary>
		/// <param name="typeName">Assembly Qualified Type Name</param>
		/// <returns>A control instance.</returns>
		public Control CreateControl(string typeName)
		{
			return this.CreateControl(typeName, null);
		}
		
		/// <summary>
		/// Will call the findType method to locate our type and then attempt to create an instance of it.
		/// </summary>
		/// <param name="typeName">Assembly Qualified Type Name</param>
		/// <param name="args">parameters for the new form</param>
		/// <returns>A Form/TForm instance.</returns>
		public object CreateForm(string typeName, params object[] args)
		{
			object formInstance = null;

            Type formType = GetForm(typeName);
            // A type deriving from neither base falls through both branches and the method returns
            // null instead of throwing.
            if (formType.IsSubclassOf(typeof(Form)))
            {
                // The type is resolved a second time here, so the same name must still resolve the
                // same way.
                formInstance = GetFormTypeInstance<Form>(typeName, args);
            }
            else if (formType.IsSubclassOf(typeof(TForm)))
            {
                formInstance = GetFormTypeInstance<TForm>(typeName, args);
            }

            return formInstance;
		}
		#endregion

        #region Private Members (excluding ctor)
        private static object ShowHelper(string formTypeName, object owner, bool asDialog)
        {
            object formInstance = null;

            Type formType = GetForm(formTypeName);

            // A direct cast, so an owner that is not null and not a Component throws
            // InvalidCastException before any form is created.
            Component component = (Component)owner;
            // For dealing with System.Windows.Forms.Form instances:
            if (formType.IsSubclassOf(typeof(Form)))
            {
                // Check for a constructor that takes a single Component parameter
                Component aOwner = component;
                Form formInstanceForSharp;
                // The owner is passed to the constructor only when it has a single Component
                // parameter named AOWNER; otherwise the parameterless constructor is used and must
                // exist.
                if (HasComponentOwnerCtor(formType))
                {
                    formInstanceForSharp = (Form)Activator.CreateInstance(formType, aOwner);
                }
                else
                {
                    formInstanceForSharp = (Form)Activator.CreateInstance(formType);
                }
                
                // An owner that is not an IWin32Window becomes null here, so the form is shown
                // without an owner rather than failing.
                IWin32Window owningWindow = owner as IWin32Window;

                // If showing a Sharp form while a Borland/Fuji form is active, restore the active MDI child to its normal state.
                if (owningWindow is TForm && (owningWindow as TForm).ActiveMDIChild != null)
                {
                    (owningWindow as TForm).ActiveMDIChild.WindowState = TWindowState.wsNormal;
                }

                // Show our sharp form as a dialog or regular modeless.
                if (asDialog)
                {
                    // ShowDialog blocks until the form closes, so the returned instance is already
                    // closed for dialogs.
                    formInstanceForSharp.ShowDialog(owningWindow);
                }
                // An MDI child shows inside its MDI parent, which cannot be given as its owner.
                else if (formInstanceForSharp.IsMdiChild)
                {
                    formInstanceForSharp.Show();
                }
                else
                {
                    formInstanceForSharp.Show(owningWindow);
                }
                formInstance = formInstanceForSharp;
            }
            // For dealing with TForm instances:
            else
            {
                // VCL forms are always built with the single owner argument, so they need a
                // constructor that takes one Component, and a null owner is passed as is.
                TForm formInstanceForVCL = (TForm)Activator.CreateInstance(formType, component);
                if (asDialog)
                {
                    // An MDI child cannot be shown modally, so show it as a normal form.
                    if (formInstanceForVCL.FormStyle == TFormStyle.fsMDIChild)
                    {
                        formInstanceForVCL.FormStyle = TFormStyle.fsNormal;
                    }

                    // Fuji/Borland has strange behavior with how dialogs are shown.
                    // When the form close is fired, the form is block until the logic determines it can in
                    // fact close. By then the form is visible and closing and the window handle is missing;
                    // thus the form disposal fails and an error is thrown to the client code.
                    // Hiding the form before showing it modally avoids this.

                    formInstanceForVCL.Hide();

                    // Fix some strange behavior: when the parent Sharp form is minimized and a modal 
                    // Fuji form is shown, restoring the Sharp form Windows messaging messes up the
                    // position of the minimized Fuji form. Setting the position so that the Fuji form
                    // is always centered on the screen prevents this... or at least compensates for it.
                    formInstanceForVCL.Position = TPosition.poScreenCenter;

                    // When the owner is not a TCustomForm the cast gives null, so PopupParent is
                    // set to null in that case.
                    TCustomForm ownerTcf = owner as TCustomForm;
                    if (owner != null)
                    {
                        formInstanceForVCL.PopupParent = ownerTcf;
                    }

                    // ShowModal blocks until the form closes, after the hide, centering and popup
                    // parent set up above.
                    formInstanceForVCL.ShowModal();
                }
                else
                {
                    formInstanceForVCL.Show();
                }
                formInstance = formInstanceForVCL;
            }

            return formInstance;
        }
        
        /// <summary>
        /// Determins if the given type has a ctor with a single parameter of the Component
        /// Param name "AOWNER"
        /// </summary>
        /// <param name="formType"></param>
        /// <returns></returns>
        private static bool HasComponentOwnerCtor(Type formType)
        {
            ConstructorInfo[] ctors = formType.GetConstructors();
            foreach (ConstructorInfo ctor in ctors)
            {
                ParameterInfo[] prms = ctor.GetParameters();
                // The parameter name is compared case-insensitively, so AOwner and aowner both
                // match; a Component parameter with any other name does not.
                if (prms != null && prms.Length == 1
                    && prms[0].ParameterType == typeof(Component)
                    && string.Equals(prms[0].Name, "AOWNER", StringComparison.OrdinalIgnoreCase))
                        return true;
            }
            return false;
        }

        private static Type GetForm(string formTypeName)
        {
            // Windows Forms types are tried first; a VCL lookup only runs when no type is found at
            // all, because a found type is returned even if it fails the subclass check.
            Type t = GetFormType<Form>(formTypeName, false);
            if (t == null)
            {
                t = GetFormType<TForm>(formTypeName, false);
            }
            if (t == null)
            {
                throw new ArgumentException("Unable to find form type in any of the assemblies in the current AppDomain");
            }
            return t;
        }

        private static T GetFormTypeInstance<T>(string formTypeName, params object[] args)
        {
            Type t = GetFormType<T>(formTypeName);
            return (T)Activator.CreateInstance(t, args);
        }

        private static Type GetFormType<T>(string formTypeName)
        {
            return GetFormType<T>(formTypeName, true);
        }

        private static Type GetFormType<T>(string formTypeName, bool throwException)
        {
            // Case-insensitive and non-throwing, so an assembly-qualified name resolves directly
            // and anything else falls back to scanning loaded assemblies.
            Type fType = Type.GetType(formTypeName, false, true);
            if (fType == null)
            {
                fType = FindTypeByName(formTypeName);
            }
            if (fType != null)
            {
                Type T_Type = typeof(T);
                // With throwException false, a type that is not a T subclass is still returned, so
                // callers must check the base type themselves.
                if (!fType.IsSubclassOf(T_Type))
                {
                    if(throwException)
                        throw new ArgumentException("The specified type [" + formTypeName + "] is not a derivative of the " + T_Type.Name + " class.");
                }
                return fType;
            }
            else
            {
                if (throwException)
                    throw new TypeLoadException("Cannot load the specified type [" + formTypeName + "] from any of the loaded assemblies in the current AppDomain");
            }
            return null;
        }

        private static Type FindTypeByName(string formTypeName)
        {
            // Split always yields at least one element, so an empty name still reaches the scan
            // with an empty type name.
            string[] parts = formTypeName.Split(new char[] { ',' });
            if (parts.Length == 0)
            {
                return null;
            }

            bool isFullyQualified = parts.Length == 2;
            string assemblyName = isFullyQualified ? parts[parts.Length - 1].Trim() : "";
            string typeName = parts[0].Trim();
            Type result = null;

            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Assembly names are compared case-sensitively here, unlike the type name, and the
                // first loaded assembly holding the type wins.
                if (isFullyQualified == false || (isFullyQualified && a.GetName().Name == assemblyName))
                {
                    result = a.GetType(typeName, false, true);
                    if (result != null)
                    {
                        break;
                    }
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Encapsulates a dictionary of singleInstance forms
        /// </summary>
        private static readonly Dictionary<string, object> singleInstances = new Dictionary<string,object>();
        
	}
	
}
