/*
 * Wraps native galrinia well entities (picks, bores and log traces) in managed Entity subclasses,
 * and adds stateless companion classes and a holder that describes a trace index. Each entity
 * class casts the inherited _unmanaged pointer to its own native struct type. It exposes that
 * pointer through unmanaged(), a named accessor and an implicit conversion, and on explicit
 * disposal it runs its own release call before Entity's disposal. WellPickClass, WellBoreClass,
 * WellVelocityClass and WellLogTraceClass keep no state and forward every call to the static
 * member of the same name on the matching entity class, so static operations can be reached
 * through an interface instance. The file-level galrinia_WellPick struct gives the native pick a
 * fixed-size layout for pointer use.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

/// <summary>
/// Declares galrinia_WellPick as an opaque 24-byte block: StructLayout Size sets sizeof to 24, so
/// pointer arithmetic over galrinia_WellPick* steps in 24-byte units even though only one long
/// field is declared.
/// </summary>
[DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
public struct galrinia_WellPick
{
    /// <summary>
    /// This field covers only the first 8 of the 24 bytes and the rest is padding added by Size, so
    /// reading it alone does not describe the struct's contents.
    /// </summary>
    private long data;
    /// <summary>
    /// PickValue follows the same pattern at 96 bytes; it is nested here and is a different type
    /// from the PickValue that the creation methods below take as a parameter.
    /// </summary>
    [CLSCompliant(false), MiscellaneousBits(65), DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 96), NativeCppClass]
    public struct PickValue
    {
        private long data;
        /// <summary>
        /// Both pointers must reference live 96-byte PickValue storage for the whole call, and no
        /// null check is made here; the copy itself is delegated to Module1.fsl.
        /// </summary>
        [SpecialName]
        public static unsafe void CopyValue(galrinia_WellPick.PickValue* destination, galrinia_WellPick.PickValue* source)
        {
            Module1.fsl(destination, source);
        }
    }
}

namespace com.ixtevio
{
    using global::System;
    using global::System.Runtime.CompilerServices;
#region Implementations
#region WellPick
    [Description("A pick is an identified feature found in a wellbore along with its location in a specified coordinate system."), ClassInterface(ClassInterfaceType.None)]
    public partial class WellPick : Entity, IWellPick
    {
        /// <summary>
        /// Returns whatever unmanaged() returns, and because unmanaged() is virtual, a subclass
        /// override also changes what this accessor yields.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellPick object.")]
        public unsafe galrinia_WellPick* wellPick()
        {
            return unmanaged();
        }

        /// <summary>
        /// Hides the base unmanaged() with a typed pointer; it casts the stored _unmanaged pointer
        /// without any check, so the result is only meaningful while this object wraps an
        /// galrinia_WellPick and has not been disposed.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellPick object.")]
        public new virtual unsafe galrinia_WellPick* unmanaged()
        {
            return (galrinia_WellPick*)_unmanaged;
        }

        /// <summary>
        /// The disposing flag is true only on the explicit Dispose path, so the entity-specific
        /// call is skipped when running from a finalizer.
        /// </summary>
        protected override unsafe void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Runs before base disposal, so this step happens while Entity has not yet
                    // done its own cleanup.
                    iua();
                }
            }
            finally
            {
                // Because this sits in finally, Entity's disposal still runs if iua throws, and
                // that exception still reaches the caller afterwards.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Implicit conversion lets a WellPick be passed straight to native calls that take
        /// galrinia_WellPick*; it dereferences value, so a null WellPick throws NullReferenceException
        /// here.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellPick object.")]
        public static unsafe implicit operator galrinia_WellPick*(WellPick value)
        {
            return value.wellPick();
        }
    };
#endregion WellPick
#region WellPickClass
    /// <summary>
    /// Has no fields, so instances are interchangeable; with ClassInterfaceType.None, COM clients
    /// see only IWellPickClass, not a generated class interface.
    /// </summary>
    [Description("Provides methods pertaining to WellPick class."), ClassInterface(ClassInterfaceType.None)]
    public class WellPickClass : IWellPickClass
    {
        [Description("Returns the Well log trace's repository id.")]
        public virtual unsafe string getRepositoryId()
        {
            // Forwards to WellPick's static member; the value is not cached here, so every call
            // reaches WellPick again.
            return WellPick.getRepositoryId();
        }

        [Description("Returns the WellPick's type id (to be used when querying for entity objects)")]
        public virtual unsafe string getEntityType()
        {
            return WellPick.getEntityType();
        }

        [Description("Narrows an Entity object to a WellPick object.\n   @param entity: the entity to be narrowed to a WellPick object.")]
        public virtual unsafe WellPick narrowEntity(Entity entity)
        {
            // Passes the entity through unchanged, so what happens when it is null or not a pick
            // is decided entirely by WellPick.narrowEntity.
            return WellPick.narrowEntity(entity);
        }

        [Description("Narrows an Entity array to a WellPick array.\n   @param entities: the entity array to be narrowed to a WellPick array.")]
        public virtual unsafe WellPick[] narrowEntityArray(Entity[] entities)
        {
            // Forwards the whole array in one call, so handling of a null array, a null element or
            // a mixed-type element rests with WellPick.narrowEntityArray.
            return WellPick.narrowEntityArray(entities);
        }

        [Description("Creates a WellPick object from given stringified well pick.\n   @param stringifiedWellPick: a stringified well pick.\n   @throws Exception: couldn't create a WellPick object from given stringified well pick.")]
        public virtual unsafe WellPick getFromString(string stringifiedWellPick)
        {
            // Nothing is caught here, so a parse failure raised by WellPick.getFromString reaches
            // the caller unchanged.
            return WellPick.getFromString(stringifiedWellPick);
        }

        /// <summary>
        /// The PickValue parameter resolves to a type visible in this namespace, not
        /// galrinia_WellPick.PickValue, which is reachable only by qualifying it through the global
        /// struct.
        /// </summary>
        [Description("Creates a new ('storeless') well pick in memory.\n   @param bore: parent bore of the well pick.\n   @param pickName: name of the well pick.\n   @param pickType: type of the well pick.\n   @param interpreter: interpreter of the well pick.\n   @param pickValue: depth or time value of the well pick.\n   @param session: the session that owns the created well pick.\n   @throws Exception: couldn't create the well pick.")]
        public virtual unsafe WellPick createStorelessWellPick(WellBore bore, string pickName, string pickType, string interpreter, PickValue pickValue, Session session)
        {
            // All six arguments are passed in the same order with no validation, so null bore or
            // session handling rests with WellPick.
            return WellPick.createStorelessWellPick(bore, pickName, pickType, interpreter, pickValue, session);
        }

        /// <summary>
        /// Takes exactly the same parameter list as createStorelessWellPick, so a caller can switch
        /// between in-memory and stored creation by method name alone.
        /// </summary>
        [Description("Creates a new well pick in the data store.\n   @param bore: parent bore of the new well pick.\n   @param pickName: name of the new well pick.\n   @param pickType: type of the new well pick.\n   @param interpreter: interpreter of the new well pick.\n   @param pickValue: depth or time value of the new well pick.\n   @param session: the session that owns the created well pick.\n   @throws Exception: couldn't create the well pick.")]
        public virtual unsafe WellPick createNewWellPick(WellBore bore, string pickName, string pickType, string interpreter, PickValue pickValue, Session session)
        {
            return WellPick.createNewWellPick(bore, pickName, pickType, interpreter, pickValue, session);
        }

        [Description("Returns from RSV all valid values for confidence factors. An empty list will be returned if no values are found.")]
        public virtual unsafe string[] getValidConfidenceFactors()
        {
            // Whatever WellPick returns, including an empty array, is handed back without
            // filtering or copying here.
            return WellPick.getValidConfidenceFactors();
        }
        [Description("Returns a list of all the WellPick objects associated with the given Project object.\nAn empty array (size = 0) will be returned if there are no well picks associated with the given Project.\n   @param project: the provided project.")]
        public virtual unsafe WellPick[] getWellPicksInProject(Project project)
        {
            // The project is forwarded as given; the result array comes straight from WellPick
            // with no sorting or filtering added.
            return WellPick.getWellPicksInProject(project);
        }
    };
#endregion WellPickClass
#region WellBore
    [Description("The WellBore class provides wellbore header information and the geometry information of the wellbore path (position log.) WellBore also contains logs, picks, and well velocities."), ClassInterface(ClassInterfaceType.None)]
    public partial class WellBore : Entity, IWellBore
    {
        /// <summary>
        /// Shortcut for getPath using GALRINIA_X_Y_D, so the points come back in the default coordinate
        /// system.
        /// </summary>
        [Description("Returns this WellBore's geometry path as a list of points.\nThe returned list of points will be given in the coordinate system given by the default path type (GALRINIA_X_Y_D).")]
        public virtual CoordinateArray getPathWithDefaultPathType()
        {
            return getPath(IWellBore.PathType.GALRINIA_X_Y_D);
        }

        /// <summary>
        /// Shortcut for getLocationWithPathType with GALRINIA_X_Y_D; md supplies the measured depths to
        /// locate.
        /// </summary>
        [Description("Returns this WellBore's location for the given measured depths in the coordinate system given by the default path type (GALRINIA_X_Y_D).")]
        public virtual CoordinateArray getLocationWithDefaultPathType(FloatQuantities md)
        {
            return getLocationWithPathType(md, IWellBore.PathType.GALRINIA_X_Y_D);
        }

        /// <summary>
        /// Shortcut for getPathLastPoint with GALRINIA_X_Y_D.
        /// </summary>
        [Description("Returns the last point in this WellBore's well path in the coordinate system given by the default path type (GALRINIA_X_Y_D).")]
        public virtual Coordinate getPathLastPointWithDefaultPathType()
        {
            return getPathLastPoint(IWellBore.PathType.GALRINIA_X_Y_D);
        }

        /// <summary>
        /// Typed accessor that returns unmanaged(); a subclass override of unmanaged() changes its
        /// result too.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBore object.")]
        public unsafe galrinia_WellBore* wellBore()
        {
            return unmanaged();
        }

        /// <summary>
        /// Declared new, so a call made through an Entity-typed reference reaches Entity's
        /// unmanaged(), not this typed version; the cast itself performs no check.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBore object.")]
        public new virtual unsafe galrinia_WellBore* unmanaged()
        {
            return (galrinia_WellBore*)_unmanaged;
        }

        /// <summary>
        /// Maps exactly five managed values; any other value, for example (IWellBore.PathType)99
        /// cast from an integer, matches no case, leaves the switch and reaches the throw below.
        /// </summary>
        [Description("Convert the path type to the equivalent unmanaged path type.")]
        private galrinia_WellBore.PathType convertPathType(IWellBore.PathType pathType)
        {
            // Each managed path type maps one-to-one onto the native value; the default,
            // GALRINIA_X_Y_D, is the measured-depth path GALRINIA_X_Y_MD.
            switch (pathType)
            {
                case IWellBore.PathType.GALRINIA_X_Y_D:
                {
                    return galrinia_WellBore.PathType.GALRINIA_X_Y_MD;
                }
                case IWellBore.PathType.GALRINIA_X_Y_T:
                {
                    return galrinia_WellBore.PathType.GALRINIA_X_Y_T;
                }
                case IWellBore.PathType.GALRINIA_X_Y_TVD:
                {
                    return galrinia_WellBore.PathType.GALRINIA_X_Y_TVD;
                }
                case IWellBore.PathType.GALRINIA_DX_DY_MD:
                {
                    return galrinia_WellBore.PathType.GALRINIA_DX_DY_MD;
                }
                case IWellBore.PathType.GALRINIA_DX_DY_TVD:
                {
                    return galrinia_WellBore.PathType.GALRINIA_DX_DY_TVD;
                }
            }
            // A plain Exception is thrown, so a caller that wants to handle an unmapped path type
            // has to catch Exception itself.
            throw new Exception("Unknown PathType supplied in WellBore::convertPathType. ");
        }

        /// <summary>
        /// Same disposal order as WellPick: iuc runs only when disposing is true, and base disposal
        /// runs in finally even if iuc throws.
        /// </summary>
        protected override unsafe void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    iuc();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Lets a WellBore be used where galrinia_WellBore* is expected; a null argument throws
        /// NullReferenceException because wellBore() is called on it.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellBore object.")]
        public static unsafe implicit operator galrinia_WellBore*(WellBore value)
        {
            return value.wellBore();
        }
    };
#endregion WellBore
#region WellBoreClass
    [Description("Provides methods related to the WellBore class."), ClassInterface(ClassInterfaceType.None)]
    public partial class WellBoreClass : IWellBoreClass
    {
        [Description("Returns from RSV all valid values for flowDirections.\nAn empty list will be returned if no values are found.")]
        public virtual unsafe string[] getValidFlowDirections()
        {
            // Forwards straight to WellBore with no caching, so repeated calls query WellBore
            // every time; the other getValid* methods below work the same way.
            return WellBore.getValidFlowDirections();
        }
        [Description("Returns from RSV all valid values for boreStatus.\nAn empty list will be returned if no values are found.")]
        public virtual unsafe string[] getValidBoreStatuses()
        {
            return WellBore.getValidBoreStatuses();
        }

        [Description("Returns from RSV all valid values for fluidType.\nAn empty list will be returned if no values are found.")]
        public virtual unsafe string[] getValidFluidTypes()
        {
            return WellBore.getValidFluidTypes();
        }

        [Description("Returns from RSV all valid values for showType.\nAn empty list will be returned if no values are found.")]
        public virtual unsafe string[] getValidShowTypes()
        {
            return WellBore.getValidShowTypes();
        }

        [Description("Returns a list of all the WellBore objects associated with the given Project.\nAn empty list will be returned if no values are found.\n@param project The project.")]
        public virtual unsafe WellBore[] getWellBoresInProject(Project aProject)
        {
            // The parameter is named aProject here but is passed unchanged to
            // WellBore.getWellBoresInProject, which decides the result and any null handling.
            return WellBore.getWellBoresInProject(aProject);
        }

        [Description("Returns a list of all the WellBore objects associated with the given Well.\nAn empty list will be returned if no values are found.\n@param well The well.")]
        public virtual unsafe WellBore[] getWellBoresOfWell(Well aWell)
        {
            // Forwards the well as given; the bores returned are whatever
            // WellBore.getWellBoresOfWell collects.
            return WellBore.getWellBoresOfWell(aWell);
        }

        [Description("Creates a new (storeless) WellBore in memory.\n@param well The parent well of the WellBore.\n@param identifier The identifier of the WellBore.\n@param session The session that owns the created WellBore.\n@throws Exception The WellBore cannot be created.")]
        public virtual unsafe WellBore createStorelessWellBore(Well well, StringPair identifier, Session session)
        {
            // The well, StringPair identifier and session are passed on unchanged; any creation
            // failure is thrown by WellBore and is not caught here.
            return WellBore.createStorelessWellBore(well, identifier, session);
        }

        [Description("Creates a new WellBore in the data store.\n@param well The parent well of the WellBore.\n@param identifier The identifier of the WellBore.\n@param session The session that owns the created WellBore.")]
        public virtual unsafe WellBore createNewWellBore(Well well, StringPair identifier, Session session)
        {
            // Same parameters as createStorelessWellBore, so only the method name chooses stored
            // creation over in-memory creation.
            return WellBore.createNewWellBore(well, identifier, session);
        }

        [Description("Creates a WellBore object from given stringified WellBore.\n@param stringifiedWellBore The parent well of the WellBore.\n@param identifier The stringified WellBore.\n@param session The session that owns the created WellBore.")]
        public virtual unsafe WellBore getFromString(string stringifiedWellBore)
        {
            // Only the string is taken, and any exception raised by WellBore.getFromString
            // propagates unchanged.
            return WellBore.getFromString(stringifiedWellBore);
        }

        [Description("Narrows an Entity object to a WellBore object.\n@param entity The entity to be narrowed to a WellBore object.")]
        public virtual unsafe WellBore narrowEntity(Entity entity)
        {
            // The narrowing result, including behaviour for an entity that is not a bore, comes
            // entirely from WellBore.narrowEntity.
            return WellBore.narrowEntity(entity);
        }

        [Description("Narrows an array of Entity object to an array of WellBore objects.\n@param entities The array of entities to be narrowed to an array of WellBore objects.")]
        public virtual unsafe WellBore[] narrowEntityArray(Entity[] entities)
        {
            return WellBore.narrowEntityArray(entities);
        }
    };
#endregion WellBoreClass
#region WellVelocity
#region WellVelocityClass
    
    /// <summary>
    /// A stateless forwarder like WellPickClass; every method here calls the static WellVelocity
    /// member of the same name.
    /// </summary>
    [Description("Provides methods pertaining to WellVelocity class."), ClassInterface(ClassInterfaceType.None)]
    public class WellVelocityClass : IWellVelocityClass
    {
        [Description("Returns the Well velocity's repository id.")]
        public virtual unsafe string getRepositoryId()
        {
            return WellVelocity.getRepositoryId();
        }

        [Description("Returns the Well Velocity's type id (to be used when querying for entity objects)")]
        public virtual unsafe string getEntityType()
        {
            return WellVelocity.getEntityType();
        }

        [Description("Returns a list of all the WellVelocity objects associated with the given Project object. An empty array (size = 0)  will be returned if there are no well velocities associated with the given galrinia_Project.\n   @param project the provided project.")]
        public virtual unsafe WellVelocity[] getWellVelocitiesInProject(Project project)
        {
            // The result array comes straight from WellVelocity, with no filtering or ordering
            // added here.
            return WellVelocity.getWellVelocitiesInProject(project);
        }

        [Description("Narrows an Entity object to an WellVelocity object.\n   @param entity the entity to be narrowed to a WellVelocity object.")]
        public virtual unsafe WellVelocity narrowEntity(Entity entity)
        {
            return WellVelocity.narrowEntity(entity);
        }

        [Description("Narrows an EntityArray object to a WellVelocity object array.\n   @param entityArray the entity array to be narrowed to a WellVelocity object array.")]
        public virtual unsafe WellVelocity[] narrowEntityArray(Entity[] entities)
        {
            return WellVelocity.narrowEntityArray(entities);
        }

        [Description("Creates a new ('storeless') well velocity in memory.\n   @param bore parent bore of the well velocity.\n   @param velocityName name of the well velocity.\n   @param dataSource source of the well velocity.\n   @param datum datum of the well velocity.\n   @param velocityData bulk data of the well velocity.\n   @param session the session that owns the created well velocity.\n   @throws Exception couldn't create the well velocity.")]
        public virtual unsafe WellVelocity createStorelessWellVelocity(WellBore bore, string velocityName, string dataSource, FloatQuantity datum, WellVelocityData velocityData, Session session)
        {
            // Passes datum and velocityData exactly as received, in the same order, so any unit or
            // range checks live in WellVelocity.
            return WellVelocity.createStorelessWellVelocity(bore, velocityName, dataSource, datum, velocityData, session);
        }

        [Description("Creates a new well velocity in the data store.\n   @param bore parent bore of the new well velocity.\n   @param velocityName name of the new well velocity.\n   @param dataSource source of the new well velocity.\n   @param datum datum of the new well velocity.\n   @param velocityData bulk data of the new well velocity.\n   @param session the session that owns the created well velocity.\n   @throws Exception couldn't create a new well velocity.")]
        public virtual unsafe WellVelocity createNewWellVelocity(WellBore bore, string velocityName, string dataSource, FloatQuantity datum, WellVelocityData velocityData, Session session)
        {
            // Shares the full parameter list with createStorelessWellVelocity, so only the method
            // name decides whether the velocity goes to the data store.
            return WellVelocity.createNewWellVelocity(bore, velocityName, dataSource, datum, velocityData, session);
        }

        [Description("Creates a WellVelocity object from given stringified well velocity.\n   @param stringifiedWellVelocity a stringified well velocity.\n   @throws Exception couldn't create a WellVelocity object\nfrom given stringified well velocity.")]
        public virtual unsafe WellVelocity getFromString(string stringifiedWellVelocity)
        {
            // No catch is present, so a failed parse in WellVelocity.getFromString reaches the
            // caller as thrown.
            return WellVelocity.getFromString(stringifiedWellVelocity);
        }
    };
#endregion WellVelocityClass
#endregion WellVelocity
#region IndexInfo
    /// <summary>
    /// A mutable holder: each property reads and writes one backing field, with no validation and
    /// no value derived from another property.
    /// </summary>
    [Description("Contains information about a trace index.\n@property kind The kind of index.\n@property increment The increment of the index (0 if unevenly sampled.)\n@property minIndex The minimum index value.\n@property maxIndex The maximum index value.\n@property monotonic true if the index is monotonic."), ClassInterface(ClassInterfaceType.None)]
    public class IndexInfo : IIndexInfo
    {
        /// <summary>
        /// The constructor leaves this unset, so a fresh instance reports IndexKind's zero value
        /// until kind is assigned.
        /// </summary>
        private IndexKind m_kind;
        /// <summary>
        /// Nothing here keeps increment consistent with minIndex and maxIndex; each is stored
        /// independently.
        /// </summary>
        private FloatQuantity m_increment;
        private FloatQuantity m_minIndex;
        private FloatQuantity m_maxIndex;
        /// <summary>
        /// Starts as false on a new instance, and nothing derives it from the index values.
        /// </summary>
        private bool m_monotonic;

        /// <summary>
        /// Only the three quantity fields are initialised; kind and monotonic keep their field
        /// defaults.
        /// </summary>
        public IndexInfo()
        {
            // Constructed up front, so the increment, minIndex and maxIndex getters start from a
            // freshly built FloatQuantity rather than the field's default.
            m_increment = new FloatQuantity();
            m_minIndex = new FloatQuantity();
            m_maxIndex = new FloatQuantity();
        }

        /// <summary>
        /// Virtual with a plain backing field, so a subclass can change how the kind is stored or
        /// checked.
        /// </summary>
        [Description("The kind of index.")]
        public virtual IndexKind kind
        {
            get
            {
                return m_kind;
            }

            set
            {
                m_kind = value;
            }
        }
        /// <summary>
        /// The setter accepts any quantity; for example, min 100, max 200 and increment 30 are
        /// stored even though 30 does not divide the range evenly.
        /// </summary>
        [Description("The increment of the index (0 if unevenly sampled.)")]
        public virtual FloatQuantity increment
        {
            get
            {
                return m_increment;
            }

            set
            {
                m_increment = value;
            }
        }
        /// <summary>
        /// No ordering check is made: a minIndex greater than maxIndex is stored as given, and
        /// keeping them ordered is the caller's job.
        /// </summary>
        [Description("The minimum index value.")]
        public virtual FloatQuantity minIndex
        {
            get
            {
                return m_minIndex;
            }

            set
            {
                m_minIndex = value;
            }
        }
        /// <summary>
        /// Written independently of minIndex, so updating one bound never adjusts the other.
        /// </summary>
        [Description("The maximum index value.")]
        public virtual FloatQuantity maxIndex
        {
            get
            {
                return m_maxIndex;
            }

            set
            {
                m_maxIndex = value;
            }
        }
        /// <summary>
        /// Not derived from the index values; the flag holds whatever the caller last set.
        /// </summary>
        [Description("true if the index is monotonic.")]
        public virtual bool monotonic
        {
            get
            {
                return m_monotonic;
            }

            set
            {
                m_monotonic = value;
            }
        }
    };
#endregion IndexInfo
#region WellLogTrace
#region WellLogTraceClass
    /// <summary>
    /// A stateless forwarder: every method calls the static WellLogTrace member of the same name
    /// and adds no logic of its own.
    /// </summary>
    [Description("Provides methods pertaining to WellLogTrace class."), ClassInterface(ClassInterfaceType.None)]
    public class WellLogTraceClass : IWellLogTraceClass
    {
        [Description("Returns the repository id for well log traces.")]
        public virtual unsafe string getRepositoryId()
        {
            return WellLogTrace.getRepositoryId();
        }

        [Description("Returns the type id for well log traces. To be used when querying for entity objects.")]
        public virtual unsafe string getEntityType()
        {
            return WellLogTrace.getEntityType();
        }

        [Description("Narrows an Entity object to a WellLogTrace object.\nParameters:\n  entity: The entity to be narrowed to a WellLogTrace object.")]
        public virtual unsafe WellLogTrace narrowEntity(Entity entity)
        {
            // The entity is passed through unchanged, so narrowing rules and failures belong to
            // WellLogTrace.narrowEntity.
            return WellLogTrace.narrowEntity(entity);
        }

        [Description("Narrows an Entity object to a WellLogTrace object.\nParameters:\n  entities: The array of entities to be narrowed to WellLogTrace objects.")]
        public virtual unsafe WellLogTrace[] narrowEntityArray(Entity[] entities)
        {
            return WellLogTrace.narrowEntityArray(entities);
        }

        [Description("Creates a WellLogTrace object from given stringified well log trace.\nParameters:\n  stringifiedWellLogTrace: The stringified well log trace.Throws Exception if a WellLogTrace object cannot be created from given stringified well log trace.")]
        public virtual unsafe WellLogTrace getFromString(string stringifiedWellLogTrace)
        {
            // Nothing is caught, so a failure in WellLogTrace.getFromString reaches the caller
            // unchanged.
            return WellLogTrace.getFromString(stringifiedWellLogTrace);
        }

        [Description("Returns a list of all the WellLogTrace objects associated with the given Project. An empty array (size = 0)  will be returned if there are no well log traces associated with the Project.\nParameters:\n  project: The project.")]
        public virtual unsafe WellLogTrace[] getWellLogTracesInProject(Project project)
        {
            // Returns WellLogTrace's array as is, with no copy or filter made here.
            return WellLogTrace.getWellLogTracesInProject(project);
        }

        /// <summary>
        /// Unlike the pick and velocity creators, this takes both traceData and a float nullValue
        /// before session; all seven arguments are forwarded in order.
        /// </summary>
        [Description("Creates a new well log trace in the data store.\nParameters:\n  bore: The parent bore of the new well log trace.\n  traceName: The name of the new well log trace.\n  traceKind: The kind of the new well log trace.\n  dataSource: The source of the new well log trace.\n  traceData: The bulk data of the new well log trace.\n  nullValue: The null value representation of the new well log trace.\n  session: The session that owns the created object.\nThrows Exception if the new well log trace cannot be created.")]
        public virtual unsafe WellLogTrace createNewWellLogTrace(WellBore bore, string traceName, string traceKind, string dataSource, TraceData traceData, float nullValue, Session session)
        {
            return WellLogTrace.createNewWellLogTrace(bore, traceName, traceKind, dataSource, traceData, nullValue, session);
        }

        /// <summary>
        /// Has the same signature as createNewWellLogTrace, so switching between stored and
        /// in-memory creation changes only the method name.
        /// </summary>
        [Description("Creates a new (storeless) well log trace in memory.\nParameters:\n  bore: The parent bore of the new well log trace.\n  traceName: The name of the new well log trace.\n  traceKind: The kind of the new well log trace.\n  dataSource: The source of the new well log trace.\n  traceData: The bulk data of the new well log trace.\n  nullValue: The null value representation of the new well log trace.\n  session: The session that owns the created object.\nThrows Exception if the new well log trace cannot be created.")]
        public virtual unsafe WellLogTrace createStorelessWellLogTrace(WellBore bore, string traceName, string traceKind, string dataSource, TraceData traceData, float nullValue, Session session)
        {
            return WellLogTrace.createStorelessWellLogTrace(bore, traceName, traceKind, dataSource, traceData, nullValue, session);
        }
    };
#endregion WellLogTraceClass
#region WellLogTrace
    [Description("Contains the amplitudes(trace) and index(index) data for a digital well log trace.\nMethods that return index values in time use a well velocity object to convert the depths to times. The times returned are referenced to the well velocity object's datum."), ClassInterface(ClassInterfaceType.None)]
    public partial class WellLogTrace : Entity, IWellLogTrace
    {
        /// <summary>
        /// Returns unmanaged(); because that method is virtual, an override in a subclass changes
        /// what this returns.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellLogTrace object.")]
        public unsafe galrinia_WellLogTrace* wellLogTrace()
        {
            return unmanaged();
        }

        /// <summary>
        /// Hides Entity's unmanaged(), so a call made through an Entity reference does not reach
        /// this cast; the cast performs no check.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellLogTrace object.")]
        public new virtual unsafe galrinia_WellLogTrace* unmanaged()
        {
            return (galrinia_WellLogTrace*)_unmanaged;
        }

        /// <summary>
        /// Same ordering as the other wrappers: ity runs only on explicit disposal, and Entity's
        /// disposal is then guaranteed by finally.
        /// </summary>
        protected override unsafe void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    ity();
                }
            }
            finally
            {
                // Runs even if ity throws, so Entity's cleanup is not skipped; the original
                // exception still propagates after this call.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Converts implicitly to galrinia_WellLogTrace* for native calls; calling it on a null
        /// WellLogTrace throws NullReferenceException.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_WellLogTrace object.")]
        public static unsafe implicit operator galrinia_WellLogTrace*(WellLogTrace value)
        {
            return value.wellLogTrace();
        }
    };
#endregion WellLogTrace
#endregion WellLogTrace
#endregion Implementations
}
