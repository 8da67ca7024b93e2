// Operations of ProjectSet: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ProjectSet
    {
        /// <summary>
        /// The answer comes entirely from the native object. Nothing is compared against null on
        /// the managed side.
        /// </summary>
        public virtual unsafe bool isNil()
        {
            return Module1.galrinia_ProjectSet_isNil(unmanaged());
        }

        public virtual unsafe string getName()
        {
            return Module1.galrinia_ProjectSet_getName(unmanaged());
        }

        public virtual unsafe string getDescription()
        {
            return Module1.galrinia_ProjectSet_getDescription(unmanaged());
        }

        public virtual unsafe void setDescription(string description)
        {
            Module1.galrinia_ProjectSet_setDescription(unmanaged(), description);
        }

        /// <summary>
        /// A null native date returns null. Otherwise a new Date wrapper is made for each call.
        /// </summary>
        public virtual unsafe Date getCreatedDate()
        {
            void* native = Module1.galrinia_ProjectSet_getCreatedDate(unmanaged());
            return native == null ? null : new Date((galrinia_Date*)native);
        }

        public virtual unsafe Date getModifiedDate()
        {
            void* native = Module1.galrinia_ProjectSet_getModifiedDate(unmanaged());
            return native == null ? null : new Date((galrinia_Date*)native);
        }

        public virtual unsafe string getOwner()
        {
            return Module1.galrinia_ProjectSet_getOwner(unmanaged());
        }

        /// <summary>
        /// A null result returns null, and any other pointer is wrapped in a new SpatialExtent.
        /// </summary>
        public virtual unsafe SpatialExtent getSpatialExtent()
        {
            void* native = Module1.galrinia_ProjectSet_getSpatialExtent(unmanaged());
            return native == null ? null : new SpatialExtent((galrinia_SpatialExtent*)native);
        }

        public virtual unsafe void setSpatialExtent(SpatialExtent extent)
        {
            // A null extent is passed as a null native pointer rather than rejected.
            Module1.galrinia_ProjectSet_setSpatialExtent(unmanaged(), (extent == null ? null : (void*)extent.unmanaged()));
        }

        /// <summary>
        /// It uses the null-or-wrap rule, with the result as UnitMeasureSet.
        /// </summary>
        public virtual unsafe UnitMeasureSet getPreferredUnits()
        {
            void* native = Module1.galrinia_ProjectSet_getPreferredUnits(unmanaged());
            return native == null ? null : new UnitMeasureSet((galrinia_UnitMeasureSet*)native);
        }

        public virtual unsafe void setPreferredUnits(UnitMeasureSet preferredUnits)
        {
            // A null preferredUnits is passed on as a null pointer. The same holds for the depth
            // and time system setters below.
            Module1.galrinia_ProjectSet_setPreferredUnits(unmanaged(), (preferredUnits == null ? null : (void*)preferredUnits.unmanaged()));
        }

        /// <summary>
        /// The getter wraps a non-null result in a new CoordSystem, so each call gives a new
        /// wrapper.
        /// </summary>
        public virtual unsafe CoordSystem getPreferredDepthSystem()
        {
            void* native = Module1.galrinia_ProjectSet_getPreferredDepthSystem(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public virtual unsafe void setPreferredDepthSystem(CoordSystem preferredDepthSystem)
        {
            Module1.galrinia_ProjectSet_setPreferredDepthSystem(unmanaged(), (preferredDepthSystem == null ? null : (void*)preferredDepthSystem.unmanaged()));
        }

        public virtual unsafe CoordSystem getPreferredTimeSystem()
        {
            void* native = Module1.galrinia_ProjectSet_getPreferredTimeSystem(unmanaged());
            return native == null ? null : new CoordSystem((galrinia_CoordSystem*)native);
        }

        public virtual unsafe void setPreferredTimeSystem(CoordSystem preferredTimeSystem)
        {
            Module1.galrinia_ProjectSet_setPreferredTimeSystem(unmanaged(), (preferredTimeSystem == null ? null : (void*)preferredTimeSystem.unmanaged()));
        }

        public virtual unsafe bool getPublicReadAccess()
        {
            return Module1.galrinia_ProjectSet_getPublicReadAccess(unmanaged());
        }

        /// <summary>
        /// This identifier form of addProject passes the wrapped pointer, or null for a null
        /// argument. The string overload below calls the same native name with three strings
        /// instead.
        /// </summary>
        public virtual unsafe void addProject(ProjectIdentifier AddedId)
        {
            Module1.galrinia_ProjectSet_addProject(unmanaged(), (AddedId == null ? null : (void*)AddedId.unmanaged()));
        }

        /// <summary>
        /// dsType, dsName and projectName are passed through unchanged in that order. Nothing is
        /// checked or combined here.
        /// </summary>
        public virtual unsafe void addProject(string dsType, string dsName, string projectName)
        {
            Module1.galrinia_ProjectSet_addProject(unmanaged(), dsType, dsName, projectName);
        }

        public virtual unsafe void addProjects(ProjectIdentifier[] AddedIds)
        {
            // The lambda calls e.unmanaged() on each element with no null check. So, unlike
            // addProject(ProjectIdentifier), a null element is not sent as a null pointer.
            Module1.galrinia_ProjectSet_addProjects(unmanaged(), NativeArray.Pointers(AddedIds, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe void removeProject(ProjectIdentifier RemovedId)
        {
            // A null RemovedId becomes a null native pointer.
            Module1.galrinia_ProjectSet_removeProject(unmanaged(), (RemovedId == null ? null : (void*)RemovedId.unmanaged()));
        }

        public virtual unsafe void removeProject(string dsType, string dsName, string projectName)
        {
            Module1.galrinia_ProjectSet_removeProject(unmanaged(), dsType, dsName, projectName);
        }

        public virtual unsafe void removeProjects(ProjectIdentifier[] RemovedIds)
        {
            // This converts the array the same way as addProjects, with no null check on elements.
            Module1.galrinia_ProjectSet_removeProjects(unmanaged(), NativeArray.Pointers(RemovedIds, e => (IntPtr)e.unmanaged()));
        }

        /// <summary>
        /// The flag is passed straight to the native set. getPublicReadAccess reads it back from
        /// there.
        /// </summary>
        public virtual unsafe void setPublicReadAccess(bool access)
        {
            Module1.galrinia_ProjectSet_setPublicReadAccess(unmanaged(), access);
        }

        public virtual unsafe ProjectIdentifier[] getProjects()
        {
            // Each native pointer is wrapped as a new ProjectIdentifier, giving the identifiers of
            // the set's members rather than full Project objects.
            return NativeArray.Wrappers(Module1.galrinia_ProjectSet_getProjects(unmanaged()), p => new ProjectIdentifier((galrinia_ProjectIdentifier*)(void*)p));
        }

        public virtual unsafe UserInfo[] getAuthorizedUsers()
        {
            // Each native pointer becomes a new UserInfo. getAdministrators below uses the same
            // conversion.
            return NativeArray.Wrappers(Module1.galrinia_ProjectSet_getAuthorizedUsers(unmanaged()), p => new UserInfo((galrinia_UserInfo*)(void*)p));
        }

        public virtual unsafe UserInfo[] getAdministrators()
        {
            return NativeArray.Wrappers(Module1.galrinia_ProjectSet_getAdministrators(unmanaged()), p => new UserInfo((galrinia_UserInfo*)(void*)p));
        }

        /// <summary>
        /// The pointer is stored in _unmanaged as galrinia_PropertyObject*, the pointer type that
        /// field takes.
        /// </summary>
        public unsafe ProjectSet(galrinia_ProjectSet* native)
        {
            _unmanaged = (galrinia_PropertyObject*)native;
        }

        /// <summary>
        /// No native pointer is assigned here.
        /// </summary>
        public ProjectSet()
        {
        }
    }
}
