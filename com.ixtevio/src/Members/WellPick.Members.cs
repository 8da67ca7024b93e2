// Operations of WellPick: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class WellPick
    {
        /// <summary>
        /// Returns null if the native pick gives no bore; otherwise it builds a new WellBore
        /// wrapper on each call.
        /// </summary>
        public virtual unsafe WellBore getBore()
        {
            void* native = Module1.galrinia_WellPick_getBore(unmanaged());
            return native == null ? null : new WellBore((galrinia_WellBore*)native);
        }

        public virtual unsafe string getComment()
        {
            return Module1.galrinia_WellPick_getComment(unmanaged());
        }

        public virtual unsafe void setComment(string comment)
        {
            Module1.galrinia_WellPick_setComment(unmanaged(), comment);
        }

        /// <summary>
        /// getValidConfidenceFactors returns a string array from the native side. The setter below
        /// does not compare against that array here and forwards any string.
        /// </summary>
        public virtual unsafe string getConfidenceFactor()
        {
            return Module1.galrinia_WellPick_getConfidenceFactor(unmanaged());
        }

        public virtual unsafe void setConfidenceFactor(string confidenceFactor)
        {
            Module1.galrinia_WellPick_setConfidenceFactor(unmanaged(), confidenceFactor);
        }

        /// <summary>
        /// The PickReference enum is sent as its int value. The result wraps the native PickValue
        /// nested in the native WellPick type, or is null.
        /// </summary>
        public virtual unsafe PickValue getPickValue(PickReference pickReference)
        {
            void* native = Module1.galrinia_WellPick_getPickValue(unmanaged(), (int)pickReference);
            return native == null ? null : new PickValue((galrinia_WellPick.PickValue*)native);
        }

        /// <summary>
        /// Takes one PickValue and no PickReference, unlike getPickValue; a null value is sent as a
        /// null pointer.
        /// </summary>
        public virtual unsafe void setPickValue(PickValue value)
        {
            Module1.galrinia_WellPick_setPickValue(unmanaged(), (value == null ? null : (void*)value.unmanaged()));
        }

        /// <summary>
        /// Both dip angle getters return a new FloatQuantity or null; this form sends no unit.
        /// </summary>
        public virtual unsafe FloatQuantity getDipAngleWithDefaultUnit()
        {
            void* native = Module1.galrinia_WellPick_getDipAngleWithDefaultUnit(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        /// <summary>
        /// The explicit-unit form sends a unit pointer that may be null.
        /// </summary>
        public virtual unsafe FloatQuantity getDipAngle(Unit unit)
        {
            void* native = Module1.galrinia_WellPick_getDipAngle(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        /// <summary>
        /// Takes a whole FloatQuantity rather than a number and a unit separately; null becomes a
        /// null pointer.
        /// </summary>
        public virtual unsafe void setDipAngle(FloatQuantity dipAngle)
        {
            Module1.galrinia_WellPick_setDipAngle(unmanaged(), (dipAngle == null ? null : (void*)dipAngle.unmanaged()));
        }

        /// <summary>
        /// Uses the same default-unit, explicit-unit and setter pattern as the dip angle members.
        /// </summary>
        public virtual unsafe FloatQuantity getDipAzimuthWithDefaultUnit()
        {
            void* native = Module1.galrinia_WellPick_getDipAzimuthWithDefaultUnit(unmanaged());
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe FloatQuantity getDipAzimuth(Unit unit)
        {
            void* native = Module1.galrinia_WellPick_getDipAzimuth(unmanaged(), (unit == null ? null : (void*)unit.unmanaged()));
            return native == null ? null : new FloatQuantity((galrinia_FloatQuantity*)native);
        }

        public virtual unsafe void setDipAzimuth(FloatQuantity dipAzimuth)
        {
            Module1.galrinia_WellPick_setDipAzimuth(unmanaged(), (dipAzimuth == null ? null : (void*)dipAzimuth.unmanaged()));
        }

        public virtual unsafe string getInterpreter()
        {
            return Module1.galrinia_WellPick_getInterpreter(unmanaged());
        }

        public virtual unsafe void setInterpreter(string interpreter)
        {
            Module1.galrinia_WellPick_setInterpreter(unmanaged(), interpreter);
        }

        /// <summary>
        /// Occurrence is a plain int passed in both directions with no range check on this side.
        /// </summary>
        public virtual unsafe int getOccurrence()
        {
            return Module1.galrinia_WellPick_getOccurrence(unmanaged());
        }

        public virtual unsafe void setOccurrence(int occurrence)
        {
            Module1.galrinia_WellPick_setOccurrence(unmanaged(), occurrence);
        }

        /// <summary>
        /// The getter returns a Date wrapper or null; the setter below sends a null Date as a null
        /// pointer.
        /// </summary>
        public virtual unsafe Date getPickDate()
        {
            void* native = Module1.galrinia_WellPick_getPickDate(unmanaged());
            return native == null ? null : new Date((galrinia_Date*)native);
        }

        public virtual unsafe void setPickDate(Date pickDate)
        {
            Module1.galrinia_WellPick_setPickDate(unmanaged(), (pickDate == null ? null : (void*)pickDate.unmanaged()));
        }

        public virtual unsafe string getPickName()
        {
            return Module1.galrinia_WellPick_getPickName(unmanaged());
        }

        public virtual unsafe void setPickName(string pickName)
        {
            Module1.galrinia_WellPick_setPickName(unmanaged(), pickName);
        }

        public virtual unsafe string getPickSource()
        {
            return Module1.galrinia_WellPick_getPickSource(unmanaged());
        }

        public virtual unsafe void setPickSource(string pickSource)
        {
            Module1.galrinia_WellPick_setPickSource(unmanaged(), pickSource);
        }

        public virtual unsafe string getPickType()
        {
            return Module1.galrinia_WellPick_getPickType(unmanaged());
        }

        public virtual unsafe Project getProject()
        {
            void* native = Module1.galrinia_WellPick_getProject(unmanaged());
            return native == null ? null : new Project((galrinia_Project*)native);
        }

        /// <summary>
        /// Sends only the WellVelocity, and no coordinate system argument, unlike getLocation. A
        /// null tz becomes a null pointer.
        /// </summary>
        public virtual unsafe Coordinate getLocationWithDefaultCoordSystem(WellVelocity tz)
        {
            void* native = Module1.galrinia_WellPick_getLocationWithDefaultCoordSystem(unmanaged(), (tz == null ? null : (void*)tz.unmanaged()));
            return native == null ? null : new Coordinate((galrinia_Coordinate*)native);
        }

        /// <summary>
        /// returnSystem and tz are null-checked independently, so either can reach the native call
        /// as a null pointer.
        /// </summary>
        public virtual unsafe Coordinate getLocation(CoordSystem returnSystem, WellVelocity tz)
        {
            void* native = Module1.galrinia_WellPick_getLocation(unmanaged(), (returnSystem == null ? null : (void*)returnSystem.unmanaged()), (tz == null ? null : (void*)tz.unmanaged()));
            return native == null ? null : new Coordinate((galrinia_Coordinate*)native);
        }

        /// <summary>
        /// Color is a wrapped native object, so this getter can return null.
        /// </summary>
        public virtual unsafe Color getPickColor()
        {
            void* native = Module1.galrinia_WellPick_getPickColor(unmanaged());
            return native == null ? null : new Color((galrinia_Color*)native);
        }

        public virtual unsafe void setPickColor(Color pickColor)
        {
            Module1.galrinia_WellPick_setPickColor(unmanaged(), (pickColor == null ? null : (void*)pickColor.unmanaged()));
        }

        /// <summary>
        /// Takes no PickReference, unlike getPickValue, and wraps the native result the same way.
        /// </summary>
        public virtual unsafe PickValue getOriginalPickValue()
        {
            void* native = Module1.galrinia_WellPick_getOriginalPickValue(unmanaged());
            return native == null ? null : new PickValue((galrinia_WellPick.PickValue*)native);
        }

        /// <summary>
        /// Being new and static, this hides the base method; the compiler picks it by the type name
        /// written at the call site.
        /// </summary>
        public new static unsafe string getRepositoryId()
        {
            return Module1.galrinia_WellPick_getRepositoryId();
        }

        public new static unsafe string getEntityType()
        {
            return Module1.galrinia_WellPick_getEntityType();
        }

        /// <summary>
        /// Returns null whenever the native narrowing gives a null pointer; otherwise it returns a
        /// new WellPick wrapper.
        /// </summary>
        public static unsafe WellPick narrowEntity(Entity entity)
        {
            void* native = Module1.galrinia_WellPick_narrowEntity((entity == null ? null : (void*)entity.unmanaged()));
            return native == null ? null : new WellPick((galrinia_WellPick*)native);
        }

        /// <summary>
        /// The array's elements are not null-checked before unmanaged() is called on each one in
        /// the lambda.
        /// </summary>
        public static unsafe WellPick[] narrowEntityArray(Entity[] entities)
        {
            return NativeArray.Wrappers(Module1.galrinia_WellPick_narrowEntityArray(NativeArray.Pointers(entities, e => (IntPtr)e.unmanaged())), p => new WellPick((galrinia_WellPick*)(void*)p));
        }

        /// <summary>
        /// The string is forwarded unchanged; a null native result gives null.
        /// </summary>
        public static unsafe WellPick getFromString(string stringifiedWellPick)
        {
            void* native = Module1.galrinia_WellPick_getFromString(stringifiedWellPick);
            return native == null ? null : new WellPick((galrinia_WellPick*)native);
        }

        /// <summary>
        /// Takes the same arguments in the same order as createNewWellPick and differs only in the
        /// native function it calls.
        /// </summary>
        public static unsafe WellPick createStorelessWellPick(WellBore bore, string pickName, string pickType, string interpreter, PickValue pickValue, Session session)
        {
            void* native = Module1.galrinia_WellPick_createStorelessWellPick((bore == null ? null : (void*)bore.unmanaged()), pickName, pickType, interpreter, (pickValue == null ? null : (void*)pickValue.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellPick((galrinia_WellPick*)native);
        }

        /// <summary>
        /// Bore, pickValue and session are each null-checked into null pointers. The three strings
        /// are forwarded as given.
        /// </summary>
        public static unsafe WellPick createNewWellPick(WellBore bore, string pickName, string pickType, string interpreter, PickValue pickValue, Session session)
        {
            void* native = Module1.galrinia_WellPick_createNewWellPick((bore == null ? null : (void*)bore.unmanaged()), pickName, pickType, interpreter, (pickValue == null ? null : (void*)pickValue.unmanaged()), (session == null ? null : (void*)session.unmanaged()));
            return native == null ? null : new WellPick((galrinia_WellPick*)native);
        }

        /// <summary>
        /// Returns the native string array directly, with no wrapping step, unlike the entity-array
        /// methods.
        /// </summary>
        public static unsafe string[] getValidConfidenceFactors()
        {
            return Module1.galrinia_WellPick_getValidConfidenceFactors();
        }

        /// <summary>
        /// A null project becomes a null pointer; each returned pointer gets its own new WellPick.
        /// </summary>
        public static unsafe WellPick[] getWellPicksInProject(Project project)
        {
            return NativeArray.Wrappers(Module1.galrinia_WellPick_getWellPicksInProject((project == null ? null : (void*)project.unmanaged())), p => new WellPick((galrinia_WellPick*)(void*)p));
        }

        /// <summary>
        /// Deletes the native object at most once: the field is cleared after deletion, so a
        /// repeated call does nothing.
        /// </summary>
        private unsafe void iua()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Stores the typed pointer in the Entity-typed field shared with inherited members.
        /// </summary>
        public unsafe WellPick(galrinia_WellPick* native)
        {
            _unmanaged = (galrinia_Entity*)native;
        }

        public WellPick()
        {
        }
    }
}
