// Operations of Well: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Well
    {
        /// <summary>
        /// The new modifier hides a static of the same name from a base type, so the class named at
        /// the call site decides which one runs. getEntityType works the same way.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_Well_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_Well_getEntityType();
        }

        public virtual unsafe Project getProject()
        {
            // A null native result becomes null rather than a Project around a null pointer. Every
            // single-object getter in this class repeats this check.
            void* native = Module1.galrinia_Well_getProject(unmanaged());
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        public virtual unsafe StringPair getIdentifier()
        {
            void* native = Module1.galrinia_Well_getIdentifier(unmanaged());
            return native == null ? null : new StringPair((galrinia_StringPair*)native);
        }

        public virtual unsafe StringPair[] getWellAliases()
        {
            // The lambda casts each IntPtr to galrinia_StringPair* and wraps it in a new
            // StringPair, so each call yields fresh managed objects.
            return NativeArray.Wrappers(Module1.galrinia_Well_getWellAliases(unmanaged()), p => new StringPair((galrinia_StringPair*)(void*)p));
        }

        public virtual unsafe void setWellAliases(StringPair[] newWellAliases)
        {
            // NativeArray.Pointers maps each StringPair through unmanaged() to an IntPtr. This
            // lambda has no null check of its own, unlike the single-object parameters in this
            // class.
            Module1.galrinia_Well_setWellAliases(unmanaged(), NativeArray.Pointers(newWellAliases, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe string getCountry()
        {
            return Module1.galrinia_Well_getCountry(unmanaged());
        }

        public virtual unsafe void setCountry(string newCountry)
        {
            Module1.galrinia_Well_setCountry(unmanaged(), newCountry);
        }

        public virtual unsafe string getCounty()
        {
            return Module1.galrinia_Well_getCounty(unmanaged());
        }

        public virtual unsafe void setCounty(string newCounty)
        {
            Module1.galrinia_Well_setCounty(unmanaged(), newCounty);
        }

        public virtual unsafe string getCurrentOperator()
        {
            return Module1.galrinia_Well_getCurrentOperator(unmanaged());
        }

        public virtual unsafe void setCurrentOperator(string newCurrentOperator)
        {
            Module1.galrinia_Well_setCurrentOperator(unmanaged(), newCurrentOperator);
        }

        public virtual unsafe string getField()
        {
            return Module1.galrinia_Well_getField(unmanaged());
        }

        public virtual unsafe void setField(string newfield)
        {
            Module1.galrinia_Well_setField(unmanaged(), newfield);
        }

        /// <summary>
        /// Passes no coordinate system, whereas getLocation below passes one. A null returnSystem
        /// there is sent as a null pointer, not replaced by a managed default.
        /// </summary>
        public virtual unsafe Coordinate getLocationWithDefaultCoordSystem()
        {
            void* native = Module1.galrinia_Well_getLocationWithDefaultCoordSystem(unmanaged());
            return native == null ? null : new Coordinate((galrinia_Coordinate*)native);
        }

        public virtual unsafe Coordinate getLocation(CoordSystem returnSystem)
        {
            void* native = Module1.galrinia_Well_getLocation(unmanaged(), (returnSystem == null ? null : (void*)returnSystem.unmanaged()));
            return native == null ? null : new Coordinate((galrinia_Coordinate*)native);
        }

        public virtual unsafe void setLocation(Coordinate newLocation)
        {
            // Only the native pointer of newLocation is passed on; this Well keeps no managed
            // reference to the Coordinate.
            Module1.galrinia_Well_setLocation(unmanaged(), (newLocation == null ? null : (void*)newLocation.unmanaged()));
        }

        public virtual unsafe string getPlatformIdentifier()
        {
            return Module1.galrinia_Well_getPlatformIdentifier(unmanaged());
        }

        public virtual unsafe void setPlatformIdentifier(string newPlatformIdentifier)
        {
            Module1.galrinia_Well_setPlatformIdentifier(unmanaged(), newPlatformIdentifier);
        }

        /// <summary>
        /// The spud date crosses as a native Date object, not a string, and a null native pointer
        /// comes back as null.
        /// </summary>
        public virtual unsafe Date getSpudDate()
        {
            void* native = Module1.galrinia_Well_getSpudDate(unmanaged());
            return native == null ? null : new Date((galrinia_Date*)native);
        }

        public virtual unsafe void setSpudDate(Date newSpudDate)
        {
            Module1.galrinia_Well_setSpudDate(unmanaged(), (newSpudDate == null ? null : (void*)newSpudDate.unmanaged()));
        }

        public virtual unsafe string getStateOrProvince()
        {
            return Module1.galrinia_Well_getStateOrProvince(unmanaged());
        }

        public virtual unsafe void setStateOrProvince(string newStateOrProvince)
        {
            Module1.galrinia_Well_setStateOrProvince(unmanaged(), newStateOrProvince);
        }

        public virtual unsafe string getWellStatus()
        {
            return Module1.galrinia_Well_getWellStatus(unmanaged());
        }

        public virtual unsafe void setWellStatus(string newWellStatus)
        {
            Module1.galrinia_Well_setWellStatus(unmanaged(), newWellStatus);
        }

        public virtual unsafe FloatQuantity getWaterDepthWithDefaultUnit()
        {
            void* native = Module1.galrinia_Well_getWaterDepthWithDefaultUnit(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        /// <summary>
        /// The unit of the result is steered by returnedUnit; getWaterDepthWithDefaultUnit makes
        /// the query without any unit argument.
        /// </summary>
        public virtual unsafe FloatQuantity getWaterDepth(Unit returnedUnit)
        {
            void* native = Module1.galrinia_Well_getWaterDepth(unmanaged(), (returnedUnit == null ? null : (void*)returnedUnit.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe void setWaterDepth(FloatQuantity newWaterDepth)
        {
            Module1.galrinia_Well_setWaterDepth(unmanaged(), (newWaterDepth == null ? null : (void*)newWaterDepth.unmanaged()));
        }

        /// <summary>
        /// The project pointer, or a null pointer for a null project, is the only input. Each
        /// returned pointer is wrapped in a new Well by the lambda.
        /// </summary>
        public static unsafe Well[] getWellsInProject(Project aProject)
        {
            return NativeArray.Wrappers(Module1.galrinia_Well_getWellsInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new Well((galrinia_Well*)(void*)p));
        }

        public static unsafe Well narrowEntity(Entity entity)
        {
            // A null entity goes down as a null pointer. A null native result comes back as null;
            // otherwise a new Well wraps the pointer that native code returned.
            void* native = Module1.galrinia_Well_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new Well((galrinia_Well*)native);
        }

        public static unsafe Well[] narrowEntityArray(Entity[] entities)
        {
            // Entities become pointers through NativeArray.Pointers and are narrowed natively as
            // one batch. The result is wrapped into Wells through NativeArray.Wrappers. The
            // inbound lambda has no null check.
            return NativeArray.Wrappers(Module1.galrinia_Well_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new Well((galrinia_Well*)(void*)p));
        }

        public static unsafe Well getFromString(string stringifiedWell)
        {
            // The string is passed to native code unchanged, and a null native result gives null.
            void* native = Module1.galrinia_Well_getFromString(stringifiedWell);
            return native == null ? null : new Well((galrinia_Well*)native);
        }

        public static unsafe Well createNewWell(Project project, string fieldName, StringPair identifier, Session session)
        {
            // Each managed argument becomes its native pointer, with null mapped to a null
            // pointer, and fieldName goes as a string. createStorelessWell below differs only in
            // taking no field name.
            void* native = Module1.galrinia_Well_createNewWell((project == null ? null : (void*)project.unmanaged()), fieldName, (identifier == null ? null : (void*)identifier.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new Well((galrinia_Well*)native);
        }

        public static unsafe Well createStorelessWell(Project project, StringPair identifier, Session session)
        {
            void* native = Module1.galrinia_Well_createStorelessWell((project == null ? null : (void*)project.unmanaged()), (identifier == null ? null : (void*)identifier.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new Well((galrinia_Well*)native);
        }

        private unsafe void itk()
        {
            // Deletes the native object once; clearing _unmanaged afterwards makes any repeated
            // call a no-op.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe Well(galrinia_Well* native)
        {
            // The Well pointer is cast to galrinia_Entity* before it is stored in _unmanaged.
            _unmanaged = (galrinia_Entity*)native;
        }

        /// <summary>
        /// Assigns no native pointer.
        /// </summary>
        public Well()
        {
        }
    }
}
