// Operations of WellLogTrace: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellLogTrace
    {
        /// <summary>
        /// A null native pointer becomes a null Project; otherwise the result is a new Project
        /// wrapper on each call. Callers must null-check the result.
        /// </summary>
        public virtual unsafe Project getProject()
        {
            void* native = Module1.galrinia_WellLogTrace_getProject(unmanaged());
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        /// <summary>
        /// Returns null when the native side gives no bore.
        /// </summary>
        public virtual unsafe WellBore getBore()
        {
            void* native = Module1.galrinia_WellLogTrace_getBore(unmanaged());
            return native == null ? null : new WellBore((galrinia_WellBore*)native);
        }

        /// <summary>
        /// The comment is read and written as a plain string, with no conversion on this side.
        /// </summary>
        public virtual unsafe string getComment()
        {
            return Module1.galrinia_WellLogTrace_getComment(unmanaged());
        }

        public virtual unsafe void setComment(string comment)
        {
            Module1.galrinia_WellLogTrace_setComment(unmanaged(), comment);
        }

        /// <summary>
        /// The date comes back as a new Date wrapper, or null for a null native pointer.
        /// </summary>
        public virtual unsafe Date getCreationDate()
        {
            void* native = Module1.galrinia_WellLogTrace_getCreationDate(unmanaged());
            return native == null ? null : new Date((galrinia_Date*)native);
        }

        public virtual unsafe string getDataSource()
        {
            return Module1.galrinia_WellLogTrace_getDataSource(unmanaged());
        }

        public virtual unsafe void setDataSource(string dataSource)
        {
            Module1.galrinia_WellLogTrace_setDataSource(unmanaged(), dataSource);
        }

        /// <summary>
        /// Returns a new FloatQuantity or null. In contrast, getNullValue returns a bare float and
        /// has no null case.
        /// </summary>
        public virtual unsafe FloatQuantity getMaxTraceValue()
        {
            void* native = Module1.galrinia_WellLogTrace_getMaxTraceValue(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        /// <summary>
        /// Follows the same null-or-new-wrapper rule as getMaxTraceValue.
        /// </summary>
        public virtual unsafe FloatQuantity getMinTraceValue()
        {
            void* native = Module1.galrinia_WellLogTrace_getMinTraceValue(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        /// <summary>
        /// Returns a plain float straight from the native call, so there is no null result to
        /// check, unlike the object-returning getters.
        /// </summary>
        public virtual unsafe float getNullValue()
        {
            return Module1.galrinia_WellLogTrace_getNullValue(unmanaged());
        }

        /// <summary>
        /// The float is forwarded unchanged to the native setter.
        /// </summary>
        public virtual unsafe void setNullValue(float nullValue)
        {
            Module1.galrinia_WellLogTrace_setNullValue(unmanaged(), nullValue);
        }

        /// <summary>
        /// Element and sample counts come from two separate native queries; neither is computed
        /// from the other here.
        /// </summary>
        public virtual unsafe int getNumElements()
        {
            return Module1.galrinia_WellLogTrace_getNumElements(unmanaged());
        }

        public virtual unsafe int getNumSamples()
        {
            return Module1.galrinia_WellLogTrace_getNumSamples(unmanaged());
        }

        public virtual unsafe string getSoftSource()
        {
            return Module1.galrinia_WellLogTrace_getSoftSource(unmanaged());
        }

        public virtual unsafe void setSoftSource(string softSource)
        {
            Module1.galrinia_WellLogTrace_setSoftSource(unmanaged(), softSource);
        }

        public virtual unsafe string getTraceKind()
        {
            return Module1.galrinia_WellLogTrace_getTraceKind(unmanaged());
        }

        public virtual unsafe void setTraceKind(string traceKind)
        {
            Module1.galrinia_WellLogTrace_setTraceKind(unmanaged(), traceKind);
        }

        public virtual unsafe string getTraceName()
        {
            return Module1.galrinia_WellLogTrace_getTraceName(unmanaged());
        }

        public virtual unsafe void setTraceName(string traceName)
        {
            Module1.galrinia_WellLogTrace_setTraceName(unmanaged(), traceName);
        }

        /// <summary>
        /// The native int is cast straight to TraceProcessState, and C# enum casts do not check
        /// range. For example, a returned 99 with no matching member still gives a
        /// TraceProcessState holding 99; Enum.IsDefined can detect that.
        /// </summary>
        public virtual unsafe TraceProcessState getTraceProcess()
        {
            return (TraceProcessState)Module1.galrinia_WellLogTrace_getTraceProcess(unmanaged());
        }

        /// <summary>
        /// Sends the enum as its underlying int, the reverse of the cast in getTraceProcess.
        /// </summary>
        public virtual unsafe void setTraceProcess(TraceProcessState traceProcessState)
        {
            Module1.galrinia_WellLogTrace_setTraceProcess(unmanaged(), (int)traceProcessState);
        }

        public virtual unsafe Unit getTraceUnit()
        {
            void* native = Module1.galrinia_WellLogTrace_getTraceUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native);
        }

        /// <summary>
        /// A null unit is not rejected here; it is passed as a null pointer.
        /// </summary>
        public virtual unsafe void setTraceUnit(Unit traceUnit)
        {
            Module1.galrinia_WellLogTrace_setTraceUnit(unmanaged(), (traceUnit == null ? null : (void*)traceUnit.unmanaged()));
        }

        public virtual unsafe int getTraceVersion()
        {
            return Module1.galrinia_WellLogTrace_getTraceVersion(unmanaged());
        }

        public virtual unsafe string getUser()
        {
            return Module1.galrinia_WellLogTrace_getUser(unmanaged());
        }

        public virtual unsafe void setUser(string user)
        {
            Module1.galrinia_WellLogTrace_setUser(unmanaged(), user);
        }

        /// <summary>
        /// Uses the same unchecked int-to-enum cast as getTraceProcess, applied to IndexKind.
        /// </summary>
        public virtual unsafe IndexKind getNativeIndexKind()
        {
            return (IndexKind)Module1.galrinia_WellLogTrace_getNativeIndexKind(unmanaged());
        }

        /// <summary>
        /// Sends the kind as an int and casts the native result to IndexInfo. It passes no unit
        /// argument at all, unlike getIndexInfo.
        /// </summary>
        public virtual unsafe IndexInfo getIndexInfoWithDefaultUnit(IndexKind kind)
        {
            return (IndexInfo)Module1.galrinia_WellLogTrace_getIndexInfoWithDefaultUnit(unmanaged(), (int)kind);
        }

        /// <summary>
        /// Same as getIndexInfoWithDefaultUnit, plus a unit that becomes a null pointer when
        /// absent.
        /// </summary>
        public virtual unsafe IndexInfo getIndexInfo(Unit unit, IndexKind kind)
        {
            return (IndexInfo)Module1.galrinia_WellLogTrace_getIndexInfo(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()), (int)kind);
        }

        /// <summary>
        /// The bottom and top index getters come in pairs: the WithDefaultUnit form sends only the
        /// kind as an int, and the other form also sends a unit pointer.
        /// </summary>
        public virtual unsafe FloatQuantity getBottomIndexWithDefaultUnit(IndexKind indexKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getBottomIndexWithDefaultUnit(unmanaged(), (int)indexKind);
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        /// <summary>
        /// Returns null if the native side gives no quantity, so check the result before use.
        /// </summary>
        public virtual unsafe FloatQuantity getBottomIndex(Unit unit, IndexKind indexKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getBottomIndex(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()), (int)indexKind);
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        /// <summary>
        /// Mirrors getBottomIndexWithDefaultUnit for the top end of the index.
        /// </summary>
        public virtual unsafe FloatQuantity getTopIndexWithDefaultUnit(IndexKind indexKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getTopIndexWithDefaultUnit(unmanaged(), (int)indexKind);
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe FloatQuantity getTopIndex(Unit unit, IndexKind indexKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getTopIndex(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()), (int)indexKind);
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        /// <summary>
        /// Wraps the native result as a TraceData, the type nested in the native WellLogTrace,
        /// building a new wrapper on each call.
        /// </summary>
        public virtual unsafe TraceData getTraceDataWithDefaultUnit(IndexKind iKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getTraceDataWithDefaultUnit(unmanaged(), (int)iKind);
            return native == null ? null : new TraceData((galrinia_WellLogTrace.TraceData*)native);
        }

        /// <summary>
        /// Unit may be null, in which case a null pointer reaches the native function.
        /// </summary>
        public virtual unsafe TraceData getTraceData(Unit unit, IndexKind iKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getTraceData(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()), (int)iKind);
            return native == null ? null : new TraceData((galrinia_WellLogTrace.TraceData*)native);
        }

        /// <summary>
        /// step is forwarded unchanged with no range check on this side. For example, a step of 0
        /// or -1 reaches the native call as exactly that value.
        /// </summary>
        public virtual unsafe TraceData getDecimatedTraceDataWithDefaultUnit(IndexKind iKind, int step)
        {
            void* native = Module1.galrinia_WellLogTrace_getDecimatedTraceDataWithDefaultUnit(unmanaged(), (int)iKind, step);
            return native == null ? null : new TraceData((galrinia_WellLogTrace.TraceData*)native);
        }

        /// <summary>
        /// Same as getDecimatedTraceDataWithDefaultUnit, with a unit pointer placed before the
        /// kind.
        /// </summary>
        public virtual unsafe TraceData getDecimatedTraceData(Unit unit, IndexKind iKind, int step)
        {
            void* native = Module1.galrinia_WellLogTrace_getDecimatedTraceData(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()), (int)iKind, step);
            return native == null ? null : new TraceData((galrinia_WellLogTrace.TraceData*)native);
        }

        /// <summary>
        /// topIndex and bottomIndex are null-checked separately, so either bound may arrive as a
        /// null pointer. Their order relative to each other is not checked here.
        /// </summary>
        public virtual unsafe TraceData getLogTraceByIndexRangeWithDefaultUnit(IndexKind iKind, FloatQuantity topIndex, FloatQuantity bottomIndex)
        {
            void* native = Module1.galrinia_WellLogTrace_getLogTraceByIndexRangeWithDefaultUnit(unmanaged(), (int)iKind, (topIndex == null ? null : (void*)topIndex.unmanaged()), (bottomIndex == null ? null : (void*)bottomIndex.unmanaged()));
            return native == null ? null : new TraceData((galrinia_WellLogTrace.TraceData*)native);
        }

        /// <summary>
        /// Passes unit, kind, top and bottom to the native call in that order; each object argument
        /// is null-checked.
        /// </summary>
        public virtual unsafe TraceData getLogTraceByIndexRange(Unit unit, IndexKind iKind, FloatQuantity topIndex, FloatQuantity bottomIndex)
        {
            void* native = Module1.galrinia_WellLogTrace_getLogTraceByIndexRange(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()), (int)iKind, (topIndex == null ? null : (void*)topIndex.unmanaged()), (bottomIndex == null ? null : (void*)bottomIndex.unmanaged()));
            return native == null ? null : new TraceData((galrinia_WellLogTrace.TraceData*)native);
        }

        /// <summary>
        /// The range is given on trace values (minTrace, maxTrace) rather than index values. Both
        /// bounds are converted the same way as in the index-range version.
        /// </summary>
        public virtual unsafe TraceData getLogTraceByTraceRangeWithDefaultUnit(IndexKind iKind, FloatQuantity minTrace, FloatQuantity maxTrace)
        {
            void* native = Module1.galrinia_WellLogTrace_getLogTraceByTraceRangeWithDefaultUnit(unmanaged(), (int)iKind, (minTrace == null ? null : (void*)minTrace.unmanaged()), (maxTrace == null ? null : (void*)maxTrace.unmanaged()));
            return native == null ? null : new TraceData((galrinia_WellLogTrace.TraceData*)native);
        }

        /// <summary>
        /// Unit-taking form of getLogTraceByTraceRangeWithDefaultUnit; a null unit becomes a null
        /// pointer.
        /// </summary>
        public virtual unsafe TraceData getLogTraceByTraceRange(Unit unit, IndexKind iKind, FloatQuantity minTrace, FloatQuantity maxTrace)
        {
            void* native = Module1.galrinia_WellLogTrace_getLogTraceByTraceRange(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()), (int)iKind, (minTrace == null ? null : (void*)minTrace.unmanaged()), (maxTrace == null ? null : (void*)maxTrace.unmanaged()));
            return native == null ? null : new TraceData((galrinia_WellLogTrace.TraceData*)native);
        }

        /// <summary>
        /// Returns the plural FloatQuantities wrapper, not a single FloatQuantity, or null.
        /// </summary>
        public virtual unsafe FloatQuantities getMaxTraceIndexValueWithDefaultUnit(IndexKind iKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getMaxTraceIndexValueWithDefaultUnit(unmanaged(), (int)iKind);
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native);
        }

        /// <summary>
        /// Explicit-unit form of getMaxTraceIndexValueWithDefaultUnit.
        /// </summary>
        public virtual unsafe FloatQuantities getMaxTraceIndexValue(Unit unit, IndexKind iKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getMaxTraceIndexValue(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()), (int)iKind);
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native);
        }

        /// <summary>
        /// Counterpart of getMaxTraceIndexValueWithDefaultUnit for the minimum.
        /// </summary>
        public virtual unsafe FloatQuantities getMinTraceIndexValueWithDefaultUnit(IndexKind iKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getMinTraceIndexValueWithDefaultUnit(unmanaged(), (int)iKind);
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native);
        }

        public virtual unsafe FloatQuantities getMinTraceIndexValue(Unit unit, IndexKind iKind)
        {
            void* native = Module1.galrinia_WellLogTrace_getMinTraceIndexValue(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()), (int)iKind);
            return native == null ? null : new FloatQuantities((galrinia_FloatQuantities*)native);
        }

        /// <summary>
        /// Hands the TraceData's native pointer to the native setter; a null argument is sent as a
        /// null pointer.
        /// </summary>
        public virtual unsafe void setTraceData(TraceData logTrace)
        {
            Module1.galrinia_WellLogTrace_setTraceData(unmanaged(), (logTrace == null ? null : (void*)logTrace.unmanaged()));
        }

        /// <summary>
        /// Converts its argument the same way as setTraceData but calls a different native
        /// function.
        /// </summary>
        public virtual unsafe void addNValues(TraceData logTrace)
        {
            Module1.galrinia_WellLogTrace_addNValues(unmanaged(), (logTrace == null ? null : (void*)logTrace.unmanaged()));
        }

        public virtual unsafe void removeAllValues()
        {
            Module1.galrinia_WellLogTrace_removeAllValues(unmanaged());
        }

        /// <summary>
        /// Being new and static, this is chosen by the type name written at the call site, not by
        /// an object's runtime type. WellLogTrace.getRepositoryId() reaches this version.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_WellLogTrace_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_WellLogTrace_getEntityType();
        }

        /// <summary>
        /// A non-null result is always a new WellLogTrace wrapper; a null native pointer gives
        /// null.
        /// </summary>
        public static unsafe WellLogTrace narrowEntity(Entity entity)
        {
            void* native = Module1.galrinia_WellLogTrace_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new WellLogTrace((galrinia_WellLogTrace*)native);
        }

        /// <summary>
        /// Elements of entities are not null-checked before unmanaged() is called on them in the
        /// lambda, unlike the single-entity overload.
        /// </summary>
        public static unsafe WellLogTrace[] narrowEntityArray(Entity[] entities)
        {
            return NativeArray.Wrappers(Module1.galrinia_WellLogTrace_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new WellLogTrace((galrinia_WellLogTrace*)(void*)p));
        }

        /// <summary>
        /// The string is passed as is; a null native result gives a null WellLogTrace.
        /// </summary>
        public static unsafe WellLogTrace getFromString(string stringifiedWellLogTrace)
        {
            void* native = Module1.galrinia_WellLogTrace_getFromString(stringifiedWellLogTrace);
            return native == null ? null : new WellLogTrace((galrinia_WellLogTrace*)native);
        }

        /// <summary>
        /// Every pointer in the native result becomes a new WellLogTrace through
        /// NativeArray.Wrappers.
        /// </summary>
        public static unsafe WellLogTrace[] getWellLogTracesInProject(Project project)
        {
            return NativeArray.Wrappers(Module1.galrinia_WellLogTrace_getWellLogTracesInProject((project == null ? null : (void*)project.unmanaged())), p => new WellLogTrace((galrinia_WellLogTrace*)(void*)p));
        }

        /// <summary>
        /// Bore, traceData and session are each null-checked into null pointers. The three strings
        /// and nullValue are forwarded as given.
        /// </summary>
        public static unsafe WellLogTrace createNewWellLogTrace(WellBore bore, string traceName, string traceKind, string dataSource, TraceData traceData, float nullValue, Session session)
        {
            void* native = Module1.galrinia_WellLogTrace_createNewWellLogTrace((bore == null ? null : (void*)bore.unmanaged()), traceName, traceKind, dataSource, (traceData == null ? null : (void*)traceData.unmanaged()), nullValue, (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellLogTrace((galrinia_WellLogTrace*)native);
        }

        /// <summary>
        /// Takes the same argument list and order as createNewWellLogTrace, routed to a different
        /// native function.
        /// </summary>
        public static unsafe WellLogTrace createStorelessWellLogTrace(WellBore bore, string traceName, string traceKind, string dataSource, TraceData traceData, float nullValue, Session session)
        {
            void* native = Module1.galrinia_WellLogTrace_createStorelessWellLogTrace((bore == null ? null : (void*)bore.unmanaged()), traceName, traceKind, dataSource, (traceData == null ? null : (void*)traceData.unmanaged()), nullValue, (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellLogTrace((galrinia_WellLogTrace*)native);
        }

        /// <summary>
        /// Runs Module1.delete at most once, because the field is checked before the delete and
        /// cleared after it.
        /// </summary>
        private unsafe void ity()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the pointer in the Entity-typed field that inherited members also use.
        /// </summary>
        public unsafe WellLogTrace(galrinia_WellLogTrace* native)
        {
            _unmanaged = (galrinia_Entity*)native;
        }

        public WellLogTrace()
        {
        }
    }
}
