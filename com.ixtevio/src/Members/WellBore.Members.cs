// Operations of WellBore: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellBore
    {
        /// <summary>
        /// The new modifier hides a static of the same name from a base type, so calling through
        /// WellBore reaches this native function and not an inherited one. getEntityType below
        /// works the same way.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_WellBore_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_WellBore_getEntityType();
        }

        public virtual unsafe Project getProject()
        {
            // A null native result becomes null instead of a Project around a null pointer. The
            // same check guards every single-object getter and factory in this class.
            void* native = Module1.galrinia_WellBore_getProject(unmanaged());
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        public virtual unsafe Well getWell()
        {
            // Each call builds a new Well around the returned pointer, so two calls give two
            // distinct managed objects.
            void* native = Module1.galrinia_WellBore_getWell(unmanaged());
            return native == null ? null : new Well((galrinia_Well*)native);
        }

        public virtual unsafe StringPair[] getBoreAliases()
        {
            // The lambda casts each IntPtr to galrinia_StringPair* and wraps it in a new
            // StringPair.
            return NativeArray.Wrappers(Module1.galrinia_WellBore_getBoreAliases(unmanaged()), p => new StringPair((galrinia_StringPair*)(void*)p));
        }

        public virtual unsafe void setBoreAliases(StringPair[] boreAliases)
        {
            // Each alias is turned into an IntPtr through unmanaged() inside NativeArray.Pointers.
            // The lambda itself has no null check for elements.
            Module1.galrinia_WellBore_setBoreAliases(unmanaged(), NativeArray.Pointers(boreAliases, e => (IntPtr)e.unmanaged()));
        }

        public virtual unsafe string getBoreStatus()
        {
            // Returned as a plain string. getValidBoreStatuses further down is a separate static
            // native query.
            return Module1.galrinia_WellBore_getBoreStatus(unmanaged());
        }

        public virtual unsafe void setBoreStatus(string newBoreStatus)
        {
            // The string goes to native code as is; no managed-side comparison with
            // getValidBoreStatuses is made.
            Module1.galrinia_WellBore_setBoreStatus(unmanaged(), newBoreStatus);
        }

        public virtual unsafe FloatQuantity getPlugBackTotalDepthWithDefaultUnit()
        {
            // Passes no unit argument at all, so the unit of the result is chosen by native code.
            // getPlugBackTotalDepth takes one explicitly.
            void* native = Module1.galrinia_WellBore_getPlugBackTotalDepthWithDefaultUnit(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe FloatQuantity getPlugBackTotalDepth(Unit returnedUnit)
        {
            // A null returnedUnit is passed as a null pointer, not swapped for a managed default.
            void* native = Module1.galrinia_WellBore_getPlugBackTotalDepth(unmanaged(), (returnedUnit == null ? null : (void*)returnedUnit.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe void setPlugBackTotalDepth(FloatQuantity plugBackTotalDepth)
        {
            // Only the native pointer of the quantity is passed; a null quantity sends a null
            // pointer.
            Module1.galrinia_WellBore_setPlugBackTotalDepth(unmanaged(), (plugBackTotalDepth == null ? null : (void*)plugBackTotalDepth.unmanaged()));
        }

        public virtual unsafe FloatQuantity getTotalDepthWithDefaultUnit()
        {
            // Same shape as the plug-back pair above, one call with no unit and one with an
            // explicit unit.
            void* native = Module1.galrinia_WellBore_getTotalDepthWithDefaultUnit(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe FloatQuantity getTotalDepth(Unit returnedUnit)
        {
            void* native = Module1.galrinia_WellBore_getTotalDepth(unmanaged(), (returnedUnit == null ? null : (void*)returnedUnit.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe void setTotalDepth(FloatQuantity totalDepth)
        {
            // A null totalDepth sends a null pointer to native code.
            Module1.galrinia_WellBore_setTotalDepth(unmanaged(), (totalDepth == null ? null : (void*)totalDepth.unmanaged()));
        }

        public virtual unsafe IWellBore.TotalDepthReference getTotalDepthType()
        {
            // The native int is cast straight to TotalDepthReference. An int with no matching
            // member still casts without error.
            return (IWellBore.TotalDepthReference)Module1.galrinia_WellBore_getTotalDepthType(unmanaged());
        }

        public virtual unsafe void setTotalDepthType(IWellBore.TotalDepthReference totalDepthType)
        {
            // The enum is sent as its integer value, so its members must match the native codes.
            Module1.galrinia_WellBore_setTotalDepthType(unmanaged(), (int)totalDepthType);
        }

        public virtual unsafe IWellBore.CalculationMethod getCalcMethod()
        {
            // The calculation method can only be read here; no matching setter exists in this
            // class.
            return (IWellBore.CalculationMethod)Module1.galrinia_WellBore_getCalcMethod(unmanaged());
        }

        public virtual unsafe string getCompletionDate()
        {
            // Here the completion date is a plain string, whereas Well handles its spud date as a
            // Date object.
            return Module1.galrinia_WellBore_getCompletionDate(unmanaged());
        }

        public virtual unsafe void setCompletionDate(string completionDate)
        {
            Module1.galrinia_WellBore_setCompletionDate(unmanaged(), completionDate);
        }

        public virtual unsafe WellVelocity getDefaultWellVelocity()
        {
            void* native = Module1.galrinia_WellBore_getDefaultWellVelocity(unmanaged());
            // Returns null when native code gives no pointer; otherwise it gives a new
            // WellVelocity wrapper.
            return native == null ? null : new WellVelocity((galrinia_WellVelocity*)native);
        }

        public virtual unsafe void setDefaultWellVelocity(WellVelocity wellVelocity)
        {
            // Passing null sends a null pointer.
            Module1.galrinia_WellBore_setDefaultWellVelocity(unmanaged(), (wellVelocity == null ? null : (void*)wellVelocity.unmanaged()));
        }

        public virtual unsafe FloatQuantity getElevationWithDefaultUnit()
        {
            void* native = Module1.galrinia_WellBore_getElevationWithDefaultUnit(unmanaged());
            // The elevation trio follows the depth getters: no-unit, explicit-unit, then setter.
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe FloatQuantity getElevation(Unit returnedUnit)
        {
            void* native = Module1.galrinia_WellBore_getElevation(unmanaged(), (returnedUnit == null ? null : (void*)returnedUnit.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe void setElevation(FloatQuantity elevation)
        {
            Module1.galrinia_WellBore_setElevation(unmanaged(), (elevation == null ? null : (void*)elevation.unmanaged()));
        }

        public virtual unsafe IWellBore.WellDepthDatum getElevationDatum()
        {
            // The datum travels as an int and is cast to WellDepthDatum without a range check.
            return (IWellBore.WellDepthDatum)Module1.galrinia_WellBore_getElevationDatum(unmanaged());
        }

        public virtual unsafe void setElevationDatum(IWellBore.WellDepthDatum wellDepthDatum)
        {
            // Sends the datum's integer value.
            Module1.galrinia_WellBore_setElevationDatum(unmanaged(), (int)wellDepthDatum);
        }

        public virtual unsafe StringPair getIdentifier()
        {
            // Identifier comes back as a new StringPair, or null for a null native pointer.
            void* native = Module1.galrinia_WellBore_getIdentifier(unmanaged());
            return native == null ? null : new StringPair((galrinia_StringPair*)native);
        }

        public virtual unsafe WellLogTrace[] getLogTraces()
        {
            // Each element of the native result is wrapped in a new WellLogTrace by the lambda.
            return NativeArray.Wrappers(Module1.galrinia_WellBore_getLogTraces(unmanaged()), p => new WellLogTrace((galrinia_WellLogTrace*)(void*)p));
        }

        public virtual unsafe WellPick[] getPicks()
        {
            // Wrapped element by element into new WellPick objects.
            return NativeArray.Wrappers(Module1.galrinia_WellBore_getPicks(unmanaged()), p => new WellPick((galrinia_WellPick*)(void*)p));
        }

        public virtual unsafe WellVelocity[] getWellVelocities()
        {
            // Returns every velocity the native call reports, while getDefaultWellVelocity above
            // returns a single one.
            return NativeArray.Wrappers(Module1.galrinia_WellBore_getWellVelocities(unmanaged()), p => new WellVelocity((galrinia_WellVelocity*)(void*)p));
        }

        public virtual unsafe CoordinateArray getPath(IWellBore.PathType pathType)
        {
            // The native call receives convertPathType(pathType) cast to int, not pathType's own
            // integer value. getLocationWithPathType and getPathLastPoint pass the same
            // conversion.
            void* native = Module1.galrinia_WellBore_getPath(unmanaged(), (int)convertPathType(pathType));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public virtual unsafe CoordinateArray getPathWithCoordSystem(CoordSystem coordSystem)
        {
            // A null coordSystem is sent as a null pointer.
            void* native = Module1.galrinia_WellBore_getPathWithCoordSystem(unmanaged(), (coordSystem == null ? null : (void*)coordSystem.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public virtual unsafe CoordinateArray getPathWithVelocity(WellVelocity velocity)
        {
            // A null velocity is sent as a null pointer.
            void* native = Module1.galrinia_WellBore_getPathWithVelocity(unmanaged(), (velocity == null ? null : (void*)velocity.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public virtual unsafe CoordinateArray getPathWithVelocityAndCoordSystem(WellVelocity velocity, CoordSystem coordSystem)
        {
            // Velocity and coordinate system are each mapped to a pointer or null independently,
            // so either may be null.
            void* native = Module1.galrinia_WellBore_getPathWithVelocityAndCoordSystem(unmanaged(), (velocity == null ? null : (void*)velocity.unmanaged()), (coordSystem == null ? null : (void*)coordSystem.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public virtual unsafe CoordinateArray getLocationWithPathType(FloatQuantities md, IWellBore.PathType pathType)
        {
            // md supplies the measured depths to locate. It is passed as one native
            // FloatQuantities pointer, together with the converted path type.
            void* native = Module1.galrinia_WellBore_getLocationWithPathType(unmanaged(), (md == null ? null : (void*)md.unmanaged()), (int)convertPathType(pathType));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public virtual unsafe CoordinateArray getLocationWithCoordSystem(FloatQuantities md, CoordSystem coordSystem)
        {
            // Same md input, with a coordinate system in place of a path type.
            void* native = Module1.galrinia_WellBore_getLocationWithCoordSystem(unmanaged(), (md == null ? null : (void*)md.unmanaged()), (coordSystem == null ? null : (void*)coordSystem.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public virtual unsafe CoordinateArray getLocationWithVelocity(FloatQuantities md, WellVelocity velocity)
        {
            // Same md input, with a well velocity in place of a path type.
            void* native = Module1.galrinia_WellBore_getLocationWithVelocity(unmanaged(), (md == null ? null : (void*)md.unmanaged()), (velocity == null ? null : (void*)velocity.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public virtual unsafe CoordinateArray getLocationWithVelocityAndCoordSystem(FloatQuantities md, WellVelocity velocity, CoordSystem coordSystem)
        {
            // All three object arguments are mapped independently, so any mix of nulls reaches
            // native code as null pointers.
            void* native = Module1.galrinia_WellBore_getLocationWithVelocityAndCoordSystem(unmanaged(), (md == null ? null : (void*)md.unmanaged()), (velocity == null ? null : (void*)velocity.unmanaged()), (coordSystem == null ? null : (void*)coordSystem.unmanaged()));
            return native == null ? null : new CoordinateArray((galrinia_CoordinateArray*)native);
        }

        public virtual unsafe Coordinate getPathLastPoint(IWellBore.PathType pathType)
        {
            // Applies convertPathType before the int cast, as getPath does.
            void* native = Module1.galrinia_WellBore_getPathLastPoint(unmanaged(), (int)convertPathType(pathType));
            return native == null ? null : new Coordinate((galrinia_Coordinate*)native);
        }

        public virtual unsafe Coordinate getPathLastPointWithCoordSystem(CoordSystem coordSystem)
        {
            // A null coordSystem reaches native code as a null pointer.
            void* native = Module1.galrinia_WellBore_getPathLastPointWithCoordSystem(unmanaged(), (coordSystem == null ? null : (void*)coordSystem.unmanaged()));
            return native == null ? null : new Coordinate((galrinia_Coordinate*)native);
        }

        public virtual unsafe PathData getBoreDataWithUnits(Unit distanceUnit, Unit depthUnit, Unit timeUnit)
        {
            // Each of the three units is mapped on its own, with null becoming a null pointer. The
            // result is a new PathData around the galrinia_WellBore.PathData pointer, or null.
            void* native = Module1.galrinia_WellBore_getBoreDataWithUnits(unmanaged(), (distanceUnit == null ? null : (void*)distanceUnit.unmanaged()), (depthUnit == null ? null : (void*)depthUnit.unmanaged()), (timeUnit == null ? null : (void*)timeUnit.unmanaged()));
            return native == null ? null : new PathData((galrinia_WellBore.PathData*)native);
        }

        public virtual unsafe PathData getBoreData()
        {
            // Passes no units, unlike getBoreDataWithUnits.
            void* native = Module1.galrinia_WellBore_getBoreData(unmanaged());
            return native == null ? null : new PathData((galrinia_WellBore.PathData*)native);
        }

        public virtual unsafe void setBoreData(PathData newPathData)
        {
            // Only the native pointer of newPathData is passed; this object keeps no managed
            // reference to it.
            Module1.galrinia_WellBore_setBoreData(unmanaged(), (newPathData == null ? null : (void*)newPathData.unmanaged()));
        }

        public virtual unsafe string getFlowDirection()
        {
            // Flow direction, fluid type and show type are plain strings, both read and written.
            return Module1.galrinia_WellBore_getFlowDirection(unmanaged());
        }

        public virtual unsafe void setFlowDirection(string flowDirection)
        {
            // Passed to native code unchanged, with no managed comparison against
            // getValidFlowDirections.
            Module1.galrinia_WellBore_setFlowDirection(unmanaged(), flowDirection);
        }

        public virtual unsafe string getFluidType()
        {
            return Module1.galrinia_WellBore_getFluidType(unmanaged());
        }

        public virtual unsafe void setFluidType(string fluidType)
        {
            // Passed unchanged; getValidFluidTypes is not consulted here.
            Module1.galrinia_WellBore_setFluidType(unmanaged(), fluidType);
        }

        public virtual unsafe string getShowType()
        {
            return Module1.galrinia_WellBore_getShowType(unmanaged());
        }

        public virtual unsafe void setShowType(string showType)
        {
            // Passed unchanged; getValidShowTypes is not consulted here.
            Module1.galrinia_WellBore_setShowType(unmanaged(), showType);
        }

        public static unsafe string[] getValidFlowDirections()
        {
            // Static native query returning a string array directly, with no wrapper objects.
            return Module1.galrinia_WellBore_getValidFlowDirections();
        }

        public static unsafe string[] getValidBoreStatuses()
        {
            return Module1.galrinia_WellBore_getValidBoreStatuses();
        }

        public static unsafe string[] getValidFluidTypes()
        {
            return Module1.galrinia_WellBore_getValidFluidTypes();
        }

        public static unsafe string[] getValidShowTypes()
        {
            return Module1.galrinia_WellBore_getValidShowTypes();
        }

        public static unsafe WellBore[] getWellBoresInProject(Project aProject)
        {
            // A null project is sent as a null pointer, and each returned pointer becomes a new
            // WellBore.
            return NativeArray.Wrappers(Module1.galrinia_WellBore_getWellBoresInProject((aProject == null ? null : (void*)aProject.unmanaged())), p => new WellBore((galrinia_WellBore*)(void*)p));
        }

        public static unsafe WellBore[] getWellBoresOfWell(Well aWell)
        {
            // Same as the project query, but keyed on a Well's native pointer.
            return NativeArray.Wrappers(Module1.galrinia_WellBore_getWellBoresOfWell((aWell == null ? null : (void*)aWell.unmanaged())), p => new WellBore((galrinia_WellBore*)(void*)p));
        }

        public static unsafe WellBore createStorelessWellBore(Well well, StringPair identifier, Session session)
        {
            // Each argument is mapped to its pointer or null. The shape matches createNewWellBore
            // below, which calls a different native function.
            void* native = Module1.galrinia_WellBore_createStorelessWellBore((well == null ? null : (void*)well.unmanaged()), (identifier == null ? null : (void*)identifier.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellBore((galrinia_WellBore*)native);
        }

        public static unsafe WellBore createNewWellBore(Well well, StringPair identifier, Session session)
        {
            // Returns null when native code returns no pointer.
            void* native = Module1.galrinia_WellBore_createNewWellBore((well == null ? null : (void*)well.unmanaged()), (identifier == null ? null : (void*)identifier.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellBore((galrinia_WellBore*)native);
        }

        public static unsafe WellBore getFromString(string stringifiedWellBore)
        {
            // The string is passed through unchanged; a null native result gives null.
            void* native = Module1.galrinia_WellBore_getFromString(stringifiedWellBore);
            return native == null ? null : new WellBore((galrinia_WellBore*)native);
        }

        public static unsafe WellBore narrowEntity(Entity entity)
        {
            // A null native result gives null; otherwise a new WellBore wraps the returned
            // pointer.
            void* native = Module1.galrinia_WellBore_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new WellBore((galrinia_WellBore*)native);
        }

        public static unsafe WellBore[] narrowEntityArray(Entity[] entities)
        {
            // Entities go in through NativeArray.Pointers without a null check in the lambda. They
            // are narrowed in one native call and come back wrapped as WellBores.
            return NativeArray.Wrappers(Module1.galrinia_WellBore_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new WellBore((galrinia_WellBore*)(void*)p));
        }

        private unsafe void iuc()
        {
            // Deletes once and clears _unmanaged, so a second call skips delete.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe WellBore(galrinia_WellBore* native)
        {
            // The WellBore pointer is cast to galrinia_Entity* before it is stored in _unmanaged.
            _unmanaged = (galrinia_Entity*)native;
        }

        /// <summary>
        /// Assigns no native pointer.
        /// </summary>
        public WellBore()
        {
        }
    }
}
