namespace com.ixtevio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    using com.ixtevio;

    // Project class.
    [ClassInterface(ClassInterfaceType.None), Description("Provides descriptive information about a project.")]
    public partial class Project : Entity, IProject
    {
        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Project object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Project object.")]
        public unsafe galrinia_Project* project()
        {
            // Calls the virtual unmanaged(), so a subclass override also changes what project()
            // and the implicit conversion return.
            return this.unmanaged();
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Project object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Project object.")]
        virtual public unsafe galrinia_Project* unmanaged()
        {
            // The stored pointer is untyped at this level; the cast assumes the wrapped native
            // object really is an galrinia_Project.
            return (galrinia_Project*) this._unmanaged;
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Project object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Project object."), SpecialName]
        public static unsafe implicit operator galrinia_Project*(Project arg)
        {
            // A null arg throws NullReferenceException here instead of converting to a null
            // pointer.
            return arg.unmanaged();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit dispose runs this_destructor; the finalizer path goes straight to
            // the base class.
            if (disposing)
            {
                // The finally keeps base.Dispose running even if this_destructor throws, so base
                // cleanup always happens on the explicit path.
                try
                {
                    this.this_destructor();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                // During finalization only base cleanup runs, because this_destructor is reached
                // only when disposing is true.
                base.Dispose(disposing);
            }
        }
    }

    // ProjectClass class.
    [ClassInterface(ClassInterfaceType.None), Description("Provides methods pertaining to the Project class.")]
    public partial class ProjectClass : IProjectClass
    {
        /// <summary>
        /// Project names are not unique within a projectSet, so this may not return the intended
        /// project; the documented failures, a missing or empty name, throw.
        /// </summary>
        [Description(
            "Returns a Project object for given name.\nWARNING: This method is deprecated. This is because project name is not unique within a projectSet.\n @param name the name of the Project to be returned.\n @param session the session the Project is part of.\n @returns The Project object.\n @throws Exception Could not find a project for given name or the  provided name is invalid (e.g empty string.)"
            )]
        virtual public Project getProjectByName(string name, Session session)
        {
            return Project.getProjectByName(name, session);
        }

        [Description(
            "Return a list of Project objects found in given session's projectSet.\n @param session the session the Projects are part of.\n @returns The list of Project objects found in given session's projectSet.\n @throws Exception Could not return a list of projects in given session."
            )]
        virtual public Project[] getProjects(Session session)
        {
            return Project.getProjects(session);
        }

        /// <summary>
        /// Forwards to the static narrowing on Project; the entity must wrap a project-type native
        /// object.
        /// </summary>
        [Description(
            "Narrows an Entity object to a Project object.\n   @param entity the entity to be narrowed to a Project object.\n   @returns The Project object."
            )]
        virtual public Project narrowEntity(Entity entity)
        {
            return Project.narrowEntity(entity);
        }

        [Description(
            "Narrows an entity array to a Project array.\n   @param entities the entity array to be narrowed to a Project array.\n   @returns The array of Project objects."
            )]
        virtual public Project[] narrowEntityArray(Entity[] entities)
        {
            return Project.narrowEntityArray(entities);
        }

        /// <summary>
        /// Despite the description naming a Well, this returns a Project.
        /// </summary>
        [Description(
            "Creates a Well object from given stringified Project.\n   @param stringifiedProject a stringified Project.\n   @returns The Project object.\n   @throws Exception Could not create a Project from given stringified Project."
            )]
        virtual public Project getFromString(string stringifiedProject)
        {
            return Project.getFromString(stringifiedProject);
        }

        /// <summary>
        /// Filters the session's projects to those supporting entityType, a string such as
        /// Entity.getEntityType() returns.
        /// </summary>
        [Description(
            "Return a list of project objects found in the session's projectSet that support the input entity type.@param session the session the Projects are part of.@param entityType type of entity supported by the project"
            )]
        virtual public Project[] getProjectsByType(Session session, string entityType)
        {
            return Project.getProjectsByType(session, entityType);
        }
    }

    // PropertyObject class.
    [ClassInterface(ClassInterfaceType.None), Description("Abstract property object base interface.")]
    public abstract partial class PropertyObject : IPropertyObject
    {
        /// <summary>
        /// Pointer to unmanaged galrinia_PropertyObject object.
        /// </summary>
        protected unsafe galrinia_PropertyObject* _unmanaged;

        /// <summary>
        /// _unmanaged stays null until a derived class assigns it, so the accessors return null for
        /// a bare instance.
        /// </summary>
        public PropertyObject()
        {
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_PropertyObject object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PropertyObject object.")]
        public unsafe galrinia_PropertyObject* propertyObject()
        {
            return this.unmanaged();
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_PropertyObject object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PropertyObject object.")]
        virtual public unsafe galrinia_PropertyObject* unmanaged()
        {
            // Subclasses override this to return the same field cast to their own native type.
            return this._unmanaged;
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_PropertyObject object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PropertyObject object."), SpecialName]
        public static unsafe implicit operator galrinia_PropertyObject*(PropertyObject arg)
        {
            // A null arg throws NullReferenceException rather than converting to a null pointer.
            return arg.unmanaged();
        }
    }

    // User class.
    [ClassInterface(ClassInterfaceType.None), Description("Contains preferences that are applicable across sessions for an IxteVio user.")]
    public partial class User : PropertyObject, IUser
    {
        /// <summary>
        /// Checks to see if the UserServer for the current user is running.
        /// </summary>
        [Description("Checks to see if the UserServer for the current user is running.")]
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool isUserServerRunning()
        {
            // Static and independent of any instance, so it can be called before any User is
            // obtained.
            return Module1.isUserServerRunning();
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_User object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_User object.")]
        public unsafe galrinia_User* user()
        {
            return this.unmanaged();
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_User object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_User object.")]
        virtual public unsafe galrinia_User* unmanaged()
        {
            // The cast assumes the field holds an galrinia_User; nothing here checks the native type.
            return (galrinia_User*) this._unmanaged;
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_User object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_User object."), SpecialName]
        public static unsafe implicit operator galrinia_User*(User arg)
        {
            // Goes through the virtual unmanaged(), so a subclass override is respected; a null
            // arg throws.
            return arg.unmanaged();
        }
    }
}
