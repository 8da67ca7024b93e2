using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    // The wrappers below hold their native object like the other wrappers of this assembly;
    // their operations are in the .Members.cs files.

    [ClassInterface(ClassInterfaceType.None), Description("Represents an IxteVio session.")]
    public partial class Session : PropertyObject, ISession
    {
        /// <summary>
        /// This hides PropertyObject's unmanaged() rather than overriding it. A call through a
        /// PropertyObject reference reaches the base method, while this one returns the inherited
        /// _unmanaged field typed as galrinia_Session*.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Session object.")]
        public new virtual unsafe galrinia_Session* unmanaged()
        {
            return (galrinia_Session*)_unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class ProjectSet : PropertyObject, IProjectSet
    {
        /// <summary>
        /// As in Session, this hides PropertyObject's method, and the cast takes the held pointer
        /// to be a galrinia_ProjectSet.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectSet object.")]
        public new virtual unsafe galrinia_ProjectSet* unmanaged()
        {
            return (galrinia_ProjectSet*)_unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class DataStore : IDataStore
    {
        private unsafe galrinia_DataStore* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_DataStore object.")]
        public virtual unsafe galrinia_DataStore* unmanaged()
        {
            return _unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class EventChannel : IEventChannel
    {
        private unsafe galrinia_EventChannel* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_EventChannel object.")]
        public virtual unsafe galrinia_EventChannel* unmanaged()
        {
            return _unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class ProjectAccess : IProjectAccess
    {
        private unsafe galrinia_ProjectAccess* _unmanaged;

        [Description("Default constructor.")]
        public unsafe ProjectAccess()
        {
            // Sized from the managed struct, as in the point wrappers, so the managed size and the
            // native layout must agree.
            _unmanaged = (galrinia_ProjectAccess*)Module1.@new((ulong)sizeof(galrinia_ProjectAccess));
        }

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectAccess object.")]
        public virtual unsafe galrinia_ProjectAccess* unmanaged()
        {
            return _unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class ProjectAccessPolicy : IProjectAccessPolicy
    {
        private unsafe galrinia_ProjectAccessPolicy* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectAccessPolicy object.")]
        public virtual unsafe galrinia_ProjectAccessPolicy* unmanaged()
        {
            return _unmanaged;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class ProjectPasswordInfo : IProjectPasswordInfo
    {
        private unsafe galrinia_ProjectPasswordInfo* _unmanaged;

        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_ProjectPasswordInfo object.")]
        public virtual unsafe galrinia_ProjectPasswordInfo* unmanaged()
        {
            return _unmanaged;
        }
    }

    /// <summary>
    /// Interface of AliasInfo.
    /// </summary>
    public interface IAliasInfo
    {
    }
}
