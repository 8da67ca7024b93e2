// Operations of WellBoreList: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellBoreList
    {
        /// <summary>
        /// Because this is declared new static, it hides the base type's method rather than
        /// overriding it. The compiler picks a version by the type name written at the call site,
        /// not by any object's runtime type: WellBoreList.getRepositoryId() runs this one, while
        /// the base type's name runs the base one. WellBoreListClass forwards to this method.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_WellBoreList_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_WellBoreList_getEntityType();
        }

        /// <summary>
        /// A null native pointer comes back as a null Project. Any other pointer is wrapped in a
        /// new Project on every call, so two calls give two distinct managed objects even if they
        /// point at the same native one.
        /// </summary>
        public virtual unsafe Project getProject()
        {
            void* native = Module1.galrinia_WellBoreList_getProject(unmanaged());
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        public virtual unsafe string getDataSource()
        {
            return Module1.galrinia_WellBoreList_getDataSource(unmanaged());
        }

        /// <summary>
        /// The string is forwarded as given, with no null or empty check on this side.
        /// </summary>
        public virtual unsafe void setDataSource(string dataSource)
        {
            Module1.galrinia_WellBoreList_setDataSource(unmanaged(), dataSource);
        }

        public virtual unsafe string getName()
        {
            return Module1.galrinia_WellBoreList_getName(unmanaged());
        }

        public virtual unsafe void setName(string name)
        {
            Module1.galrinia_WellBoreList_setName(unmanaged(), name);
        }

        /// <summary>
        /// A null bore is not rejected here; it reaches the native call as a null pointer.
        /// </summary>
        public virtual unsafe void addBore(WellBore newBore)
        {
            Module1.galrinia_WellBoreList_addBore(unmanaged(), (newBore == null ? null : (void*)newBore.unmanaged()));
        }

        /// <summary>
        /// Converts its argument like addBore does: a null wrapper becomes a null pointer.
        /// </summary>
        public virtual unsafe void removeBore(WellBore toRemove)
        {
            Module1.galrinia_WellBoreList_removeBore(unmanaged(), (toRemove == null ? null : (void*)toRemove.unmanaged()));
        }

        /// <summary>
        /// NativeArray.Wrappers turns each pointer in the native result into a new WellBore.
        /// </summary>
        public virtual unsafe WellBore[] getBores()
        {
            return NativeArray.Wrappers(Module1.galrinia_WellBoreList_getBores(unmanaged()), p => new WellBore((galrinia_WellBore*)(void*)p));
        }

        /// <summary>
        /// A null project is sent as a null pointer; each pointer in the result gets its own new
        /// WellBoreList wrapper.
        /// </summary>
        public static unsafe WellBoreList[] getWellBoreListsInProject(Project aProject)
        {
            return NativeArray.Wrappers(Module1.galrinia_WellBoreList_getWellBoreListsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new WellBoreList((galrinia_WellBoreList*)(void*)p));
        }

        /// <summary>
        /// The result is null whenever the native narrowing gives a null pointer, so callers must
        /// null-check before use.
        /// </summary>
        public static unsafe WellBoreList narrowEntity(Entity entity)
        {
            void* native = Module1.galrinia_WellBoreList_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new WellBoreList((galrinia_WellBoreList*)native);
        }

        /// <summary>
        /// Unlike the single-entity overload, the elements of entities are not null-checked:
        /// unmanaged() is called on each one inside the lambda.
        /// </summary>
        public static unsafe WellBoreList[] narrowEntityArray(Entity[] entities)
        {
            return NativeArray.Wrappers(Module1.galrinia_WellBoreList_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new WellBoreList((galrinia_WellBoreList*)(void*)p));
        }

        public static unsafe WellBoreList getFromString(string stringifiedWellBoreList)
        {
            void* native = Module1.galrinia_WellBoreList_getFromString(stringifiedWellBoreList);
            return native == null ? null : new WellBoreList((galrinia_WellBoreList*)native);
        }

        /// <summary>
        /// Project and session are null-checked into null pointers. The bores array goes through
        /// NativeArray.Pointers with the same unchecked per-element unmanaged() call as
        /// narrowEntityArray.
        /// </summary>
        public static unsafe WellBoreList createNewWellBoreList(Project project, string name, string dataSource, WellBore[] bores, Session session)
        {
            void* native = Module1.galrinia_WellBoreList_createNewWellBoreList((project == null ? null : (void*)project.unmanaged()), name, dataSource, NativeArray.Pointers(bores, e => (IntPtr)e.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellBoreList((galrinia_WellBoreList*)native);
        }

        /// <summary>
        /// Takes the same arguments in the same order as createNewWellBoreList; only the native
        /// function it calls differs.
        /// </summary>
        public static unsafe WellBoreList createStorelessWellBoreList(Project project, string name, string dataSource, WellBore[] bores, Session session)
        {
            void* native = Module1.galrinia_WellBoreList_createStorelessWellBoreList((project == null ? null : (void*)project.unmanaged()), name, dataSource, NativeArray.Pointers(bores, e => (IntPtr)e.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellBoreList((galrinia_WellBoreList*)native);
        }

        /// <summary>
        /// The null check and the reset together make this run Module1.delete at most once; a
        /// second call finds the field null and does nothing.
        /// </summary>
        private unsafe void destroy()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// The typed pointer is stored in the Entity-typed _unmanaged field, so inherited Entity
        /// members read the same field.
        /// </summary>
        public unsafe WellBoreList(galrinia_WellBoreList* native)
        {
            _unmanaged = (galrinia_Entity*)native;
        }

        public WellBoreList()
        {
        }
    }
}
