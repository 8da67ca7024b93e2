using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio {
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface. COM clients reach this
    /// type only through IHorizonGrid2dClass, so its member layout is fixed by that interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public partial class HorizonGrid2dClass : IHorizonGrid2dClass  {
        /// <summary>
        /// Return a list of all the HorizonGrid2d objects associated with the given Project object.
        /// An empty array (size = 0)  will be returned if there are none associated with the given Project.
        /// @param project the provided project.
        /// @return array of HorizonGrid2d objects
        /// </summary>
        [Description("Return a list of all the HorizonGrid2d objects associated with the given Project object. An empty array (size = 0)  will be returned if there are none associated with the given Project.\n @param project the provided project.\n @return array of HorizonGrid2d objects")]
        public virtual unsafe HorizonGrid2d[] getHorizonGrid2dsInProject(Project aProject)
        {
            // Each member of the ...Class types forwards to a static method on the wrapper type.
            // COM clients cannot call static members, so this gives them an instance to call
            // through. Exceptions pass through unchanged.
            return HorizonGrid2d.getHorizonGrid2dsInProject(aProject);
        }

        /// <summary>
        /// Narrow an galrinia_Entity object to an galrinia_HorizonGrid2d object.
        /// @param entity the entity to be narrowed to an galrinia_HorizonGrid2d object.
        /// @param onlyAllowHorizonGrid2d a flag, telling if the user wants an exception to be thrown or not when the entity
        ///  can't be narrowed to an galrinia_HorizonGrid2d object.
        ///  For example:
        ///  onlyAllowHorizonGrid2d = true  ==> An exception will be thrown if the entity can't be
        ///  narrowed to an galrinia_HorizonGrid2d object.
        ///  onlyAllowHorizonGrid2d = false ==> An exception will not be thrown if the entity can't
        ///  be narrowed to an galrinia_HorizonGrid2d object. A non-initialized galrinia_HorizonGrid2d object (i.e. isNil() = true) will be received.
        /// </summary>
        [Description("Narrow an galrinia_Entity object to an galrinia_HorizonGrid2d object.\n@param entity the entity to be narrowed to an galrinia_HorizonGrid2d object.\n @param onlyAllowHorizonGrid2d a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_HorizonGrid2d object. For example: onlyAllowHorizonGrid2d = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_HorizonGrid2d object. onlyAllowHorizonGrid2d = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_HorizonGrid2d object. A non-initialized galrinia_HorizonGrid2d object (i.e. isNil() = true) will be received.")]
        public virtual unsafe HorizonGrid2d narrowEntity(Entity entity)
        {
            // No flag is passed here. Whether an entity of another kind throws or yields a nil
            // object is decided inside HorizonGrid2d.narrowEntity.
            return HorizonGrid2d.narrowEntity(entity);
        }

        /// <summary>
        /// Narrow an galrinia_EntityArray object to an galrinia_HorizonGrid2dArray object.
        /// @param entityArray the entity array to be narrowed to an galrinia_HorizonGrid2dArray object.
        /// @param onlyAllowHorizonGrid2ds a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_HorizonGrid2d exist in the galrinia_EntityArray to be narrowed.
        ///  For example:
        ///  onlyAllowHorizonGrid2ds = true  ==> An exception will be thrown if there are entity types other than galrinia_HorizonGrid2d
        ///  in the input galrinia_EntityArray.
        ///  The size of the galrinia_HorizonGrid2dArray will be the same as the input array if the narrow call succeded.
        ///  onlyAllowHorizonGrid2ds = false ==>  An exception will not be thrown if there are entity types other than galrinia_HorizonGrid2d
        ///  in the input galrinia_EntityArray.
        ///  The size of the galrinia_HorizonGrid2dArray will be less or equal than the input array.
        /// </summary>
        [Description("Narrow an galrinia_EntityArray object to an galrinia_HorizonGrid2dArray object.\n@param entityArray the entity array to be narrowed to an galrinia_HorizonGrid2dArray object.\n @param onlyAllowHorizonGrid2ds a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_HorizonGrid2d exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowHorizonGrid2ds = true ==> An exception will be thrown if there are entity types other than galrinia_HorizonGrid2d in the input galrinia_EntityArray. The size of the galrinia_HorizonGrid2dArray will be the same as the input array if the narrow call succeded. onlyAllowHorizonGrid2ds = false ==> An exception will not be thrown if there are entity types other than galrinia_HorizonGrid2d in the input galrinia_EntityArray. The size of the galrinia_HorizonGrid2dArray will be less or equal than the input array.")]
        public virtual unsafe HorizonGrid2d[] narrowEntityArray(Entity[] entities)
        {
            // The result may be shorter than entities when entries of other kinds are dropped.
            // Index i in the result need not match index i in the input.
            return HorizonGrid2d.narrowEntityArray(entities);
        }

        /// <summary>
        /// Creates a HorizonGrid2d for the specified feature in the specified earth model and add the specified property to the representation.

        /// If the input property has type of PRIMARY_TIME_PROPERTY_TYPE and the earth model's domain is time, or 
        /// if the input property type is PRIMARY_DEPTH_PROPERTY_TYPE and the earth model's domain is depth,
        /// the input property will become the primary z property for the representation.
        /// This Grid2dRepresentation will have the specified seismic geometry 3d for origin, 
        /// and the Grid2d size and default coordinate system will be that of the seismic geometry.
        /// @param model identifies the earth model
        /// @param horizon identies the horizon
        /// @param survey identifes the seismic geometry 
        /// @param inProperty contains the property attributes
        /// @param outProperty contains the property attributes as they were created in the store.  Some stores might not be able to honor all the inProperty attributes.
        /// @return the newly created HorizonGrid2d object
        /// @throws Exception if invalid input arguments or the update failed
        /// </summary>
        [Description("Creates a HorizonGrid2d for the specified feature in the specified earth model and add the specified property to the representation. If the input property has type of PRIMARY_TIME_PROPERTY_TYPE and the earth model's domain is time, or if the input property type is PRIMARY_DEPTH_PROPERTY_TYPE and the earth model's domain is depth, the input property will become the primary z property for the representation. This Grid2dRepresentation will have the specified seismic geometry 3d for origin, and the Grid2d size and default coordinate system will be that of the seismic geometry.\n @param model identifies the earth model\n @param horizon identies the horizon\n @param survey identifes the seismic geometry\n @param inProperty contains the property attributes\n @param outProperty contains the property attributes as they were created in the store. Some stores might not be able to honor all the inProperty attributes.\n @return the newly created HorizonGrid2d object\n @throws Exception if invalid input arguments or the update failed")]
        public virtual HorizonGrid2d createOnSeismicGeometry3d(EarthModel model, Horizon horizon, SeismicGeometry3d survey, ShapeProperty inProperty, ShapeProperty outProperty)
        {
            // Nothing is caught here. An invalid argument or a failed update reaches the caller as
            // the exception thrown by the static method.
            return HorizonGrid2d.createOnSeismicGeometry3d(model, horizon, survey, inProperty, outProperty);
        }

    }


    [ClassInterface (ClassInterfaceType.None)]
    public partial class HorizonGrid2d : FeatureRepresentation, IHorizonGrid2d {
        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_HorizonGrid2d object.
        /// </summary>
        [Description ("Returns the pointer to the (unmanaged) wrapped galrinia_HorizonGrid2d object.")]
        public unsafe galrinia_HorizonGrid2d * horizonGrid2d ()
        {
            // This goes through the virtual unmanaged(), so an override in a subclass is honoured.
            return unmanaged ();
        }


        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_HorizonGrid2d object.
        /// </summary>
        [Description ("Returns the pointer to the (unmanaged) wrapped galrinia_HorizonGrid2d object.")]
        public unsafe virtual galrinia_HorizonGrid2d * unmanaged ()
        {
            // A C# pointer cast does no type or null check. The result is only as valid as
            // _unmanaged, which must point at an galrinia_HorizonGrid2d for as long as this wrapper is
            // used.
            return (galrinia_HorizonGrid2d*) _unmanaged;
        }


        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_HorizonGrid2d object.
        /// </summary>
        [Description ("Returns the pointer to the (unmanaged) wrapped galrinia_HorizonGrid2d object.")]
        public unsafe galrinia_HorizonGrid2d * op_Implicit ()
        {
            // This is an instance method, so it is not a C# conversion operator. The compiler
            // never applies it implicitly, and callers must call it by name.
            return unmanaged ();
        }


        protected override void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
        {
            unsafe
            {
                // When true, the wrapped native object is released before the base class runs its
                // own cleanup.
                if (disposing)
                {
                    try
                    {
                        // The release runs inside try so that base.Dispose(true) in the finally
                        // still runs if it throws. Any exception from the release propagates after
                        // the base cleanup.
                        releaseUnmanaged ();
                    }
                    finally
                    {
                        base.Dispose (true);
                    }
                }
                else
                {
                    // On this path releaseUnmanaged is not called here, and only the base class's
                    // cleanup runs.
                    base.Dispose (false);
                }
            }
        }

    }


    /// <summary>
    /// With no ClassInterface attribute, COM's default AutoDispatch class interface applies to this
    /// type, unlike the wrappers that set None.
    /// </summary>
    public partial class InterpretationMetadataClass : IInterpretationMetadataClass  {
    }

    /// <summary>
    /// Service License.
    /// </summary>
    [ClassInterface (ClassInterfaceType.None)]
    [Description ("Service License.")]
    public partial class LicenseService {
    }


    /// <summary>
    /// COM's default AutoDispatch class interface applies here too, as no ClassInterface attribute
    /// is set.
    /// </summary>
    public class LicenseServiceClass : ILicenseServiceClass {
        /// <summary>
        /// Check out a license feature for a license managed by the IxteVio license daemon.
        /// @param userName the identity of the user that the check out is to be associated with
        /// @param featureName the name of the feature to check out
        /// @throws Exception if the feature could not be checked out
        /// 
        /// </summary>
        [Description ("Check out a license feature for a license managed by the IxteVio license daemon.\n@param userName the identity of the user that the check out is to be associated with\n@param featureName the name of the feature to check out\n@throws Exception if the feature could not be checked out\n")]
        public virtual void checkOutLicense (string userName, string featureLicense)
        {
            // A successful check-out should later be matched by checkInLicense with the same user
            // and feature strings. A failed check-out surfaces as the exception from
            // LicenseService.checkOutLicense.
            LicenseService.checkOutLicense (userName, featureLicense);
        }

        /// <summary>
        /// Check in a license that was previously checked out using this interface's checkOutLicense
        ///  operation.
        ///  @param userName the identity of the user that checked out the license
        ///  @param featureName the name of the feature to check in
        /// 
        /// </summary>
        [Description ("Check in a license that was previously checked out using this interface's checkOutLicense\noperation.\n @param userName the identity of the user that checked out the license\n@param featureName the name of the feature to check in\n")]
        public virtual void checkInLicense (string userName, string featureLicense)
        {
            // Pass the same userName and feature string that were used for the check-out.
            LicenseService.checkInLicense (userName, featureLicense);
        }

    }

    /// <summary>
    /// Provides methods pertaining to the Key class.
    /// </summary>
    [ClassInterface (ClassInterfaceType.None)]
    [Description ("Provides methods pertaining to the Key class.")]
    public partial class KeyClass : IKeyClass {
    }


    [ClassInterface (ClassInterfaceType.None)]
    public partial class LineGeometry2d : SeismicGeometry, ILineGeometry2d {
        /// <summary>
        /// Constants to specify null values of float and double type. They are
        /// used in Line2dAnnotation to represent missing X/Y or CDP values.
        /// </summary>
        [Description ("Constants to specify null values of float and double type. They are used in Line2dAnnotation to represent missing X/Y or CDP values.")]
        public const Single NULL_FLOAT = -1.00E+37f;
         /// <summary>
         /// NULL_DOUBLE is NULL_FLOAT widened to double: (double)-1.00E+37f is exactly
         /// -9.999999933815813e+36. A null float copied into a double therefore still equals this
         /// constant, while the literal -1e37 would not.
         /// </summary>
         public const double NULL_DOUBLE = -9.999999933815813e+36;
        /// <summary>
        /// Indicates the position of the last trace in the 2d line.
        /// </summary>
        [Description ("Indicates the position of the last trace in the 2d line.")]
        public const uint LAST_POSITION = 4294967295u;

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_LineGeometry2d object.
        /// </summary>
        [Description ("Returns the pointer to the (unmanaged) wrapped galrinia_LineGeometry2d object.")]
        public unsafe galrinia_LineGeometry2d * lineGeometry2d ()
        {
            // This goes through the virtual unmanaged(), so an override in a subclass is honoured.
            return unmanaged ();
        }


        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_LineGeometry2d object.
        /// </summary>
        [Description ("Returns the pointer to the (unmanaged) wrapped galrinia_LineGeometry2d object.")]
        public unsafe virtual galrinia_LineGeometry2d * unmanaged ()
        {
            // The pointer cast is unchecked. _unmanaged must point at an galrinia_LineGeometry2d while
            // this wrapper is in use.
            return (galrinia_LineGeometry2d*) _unmanaged;
        }


        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_LineGeometry2d object.
        /// </summary>
        [Description ("Returns the pointer to the (unmanaged) wrapped galrinia_LineGeometry2d object.")]
        public unsafe galrinia_LineGeometry2d * op_Implicit ()
        {
            // This is an instance method and not a conversion operator, so it is only ever called
            // by name.
            return unmanaged ();
        }


        protected override void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
        {
            unsafe
            {
                if (disposing)
                {
                    try
                    {
                        // The release sits in try so that the base cleanup in the finally runs
                        // even if it throws.
                        releaseUnmanaged ();
                    }
                    finally
                    {
                        base.Dispose (true);
                    }
                }
                else
                {
                    // Only the base class's cleanup runs on this path.
                    base.Dispose (false);
                }
            }
        }

    }


    /// <summary>
    /// As with HorizonGrid2dClass, COM clients see this type only through IHorizonClass.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public partial class HorizonClass : IHorizonClass {

        /// <summary>
        /// Return a list of all the Horizon objects associated with the givenProject object.
        /// An empty array (size = 0)  will be returned if there are none associated with the given Project.
        /// @param project the provided project.
        /// @return array of Horizon objects
        /// </summary>
        [Description("Return a list of all the Horizon objects associated with the givenProject object. An empty array (size = 0)  will be returned if there are none associated with the given Project.\n @param project the provided project.\n @return array of Horizon objects")]
        public virtual unsafe Horizon[] getHorizonsInProject(Project aProject)
        {
            // This forwards to the static Horizon method; COM cannot call static members directly.
            return Horizon.getHorizonsInProject(aProject);
        }

        /// <summary>
        /// Narrow an galrinia_Entity object to an galrinia_Horizon object.
        /// @param entity the entity to be narrowed to an galrinia_Horizon object.
        /// @param onlyAllowHorizon a flag, telling if the user wants an exception to be thrown or not when the entity
        ///  can't be narrowed to an galrinia_Horizon object.
        ///  For example:
        ///  onlyAllowHorizon = true  ==> An exception will be thrown if the entity can't be
        ///  narrowed to an galrinia_Horizon object.
        ///  onlyAllowHorizon = false ==> An exception will not be thrown if the entity can't
        ///  be narrowed to an galrinia_Horizon object. A non-initialized galrinia_Horizon object (i.e. isNil() = true) will be received.
        /// </summary>
        [Description("Narrow an galrinia_Entity object to an galrinia_Horizon object.\n@param entity the entity to be narrowed to an galrinia_Horizon object.\n @param onlyAllowHorizon a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_Horizon object. For example: onlyAllowHorizon = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_Horizon object. onlyAllowHorizon = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_Horizon object. A non-initialized galrinia_Horizon object (i.e. isNil() = true) will be received.")]
        public virtual unsafe Horizon narrowEntity(Entity entity)
        {
            // No flag is passed here, so the outcome for an entity that is not a horizon is
            // decided inside Horizon.narrowEntity.
            return Horizon.narrowEntity(entity);
        }

        /// <summary>
        /// Narrow an galrinia_EntityArray object to an galrinia_HorizonArray object.
        /// @param entityArray the entity array to be narrowed to an galrinia_HorizonArray object.
        /// @param onlyAllowHorizons a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_Horizon exist in the galrinia_EntityArray to be narrowed.
        ///  For example:
        ///  onlyAllowHorizons = true  ==> An exception will be thrown if there are entity types other than galrinia_Horizon
        ///  in the input galrinia_EntityArray.
        ///  The size of the galrinia_HorizonArray will be the same as the input array if the narrow call succeded.
        ///  onlyAllowHorizons = false ==>  An exception will not be thrown if there are entity types other than galrinia_Horizon
        ///  in the input galrinia_EntityArray.
        ///  The size of the galrinia_HorizonArray will be less or equal than the input array.
        /// </summary>
        [Description("Narrow an galrinia_EntityArray object to an galrinia_HorizonArray object.\n@param entityArray the entity array to be narrowed to an galrinia_HorizonArray object.\n @param onlyAllowHorizons a flag, telling if the user wants an exception to be thrown or not when entity types other than galrinia_Horizon exist in the galrinia_EntityArray to be narrowed. For example: onlyAllowHorizons = true ==> An exception will be thrown if there are entity types other than galrinia_Horizon in the input galrinia_EntityArray. The size of the galrinia_HorizonArray will be the same as the input array if the narrow call succeded. onlyAllowHorizons = false ==> An exception will not be thrown if there are entity types other than galrinia_Horizon in the input galrinia_EntityArray. The size of the galrinia_HorizonArray will be less or equal than the input array.")]
        public virtual unsafe Horizon[] narrowEntityArray(Entity[] entities)
        {
            // The result may hold fewer entries than entities, so positions need not line up with
            // the input.
            return Horizon.narrowEntityArray(entities);
        }

        /// <summary>
        /// Creates a new horizon with the specified name.
        /// @param session owner of the object for lifecycle management
        /// @param name the horizon name
        /// @return the Horizon
        /// @throws Exception if invalid input arguments or the horizon could not be created
        /// </summary>
        [Description("Creates a new horizon with the specified name.\n@param session owner of the object for lifecycle management\n @param name the horizon name\n @return the Horizon\n @throws Exception if invalid input arguments or the horizon could not be created")]
        public virtual Horizon createHorizon(Project project, string name)
        {
            // The name is not checked here. Invalid arguments or a failed create reach the caller
            // as the exception from Horizon.createHorizon.
            return Horizon.createHorizon(project, name);
        }

    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class Horizon : GeologicFeature, IHorizon {

        /// <summary>
        /// Constant for the feature kind attribute (i.e. 'Horizon').
        /// </summary>
        [Description("Constant for the feature kind attribute (i.e. 'Horizon').")]
        public const string FEATURE_KIND = "Horizon";

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Horizon object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Horizon object.")]
        public unsafe galrinia_Horizon* horizon()
        {
            // This goes through the virtual unmanaged(), so an override in a subclass is honoured.
            return unmanaged();
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Horizon object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Horizon object.")]
        public unsafe virtual galrinia_Horizon* unmanaged()
        {
            // The pointer cast is unchecked. _unmanaged must point at an galrinia_Horizon while this
            // wrapper is in use.
            return (galrinia_Horizon*)_unmanaged;
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Horizon object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Horizon object.")]
        public unsafe galrinia_Horizon* op_Implicit()
        {
            // This is an instance method and not a conversion operator, so it is only ever called
            // by name.
            return unmanaged();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            unsafe
            {
                if (disposing)
                {
                    try
                    {
                        // The release sits in try so that base.Dispose(true) still runs if it
                        // throws.
                        releaseUnmanaged();
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    // Only the base class's cleanup runs on this path.
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// COM clients see this type only through IGrid2dShapeClass.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class Grid2dShapeClass : IGrid2dShapeClass {

        /// <summary>
        ///Narrow an object to an Grid2dShape object.
        ///@return Grid2dShape - the narrowed object
        /// </summary>
        [Description("Narrow an galrinia_Entity object to an galrinia_Grid2dShape object.\n@param entity the entity to be narrowed to an galrinia_Grid2dShape object.\n @param onlyAllowGrid2dShape a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_Grid2dShape object. For example: onlyAllowGrid2dShape = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_Grid2dShape object. onlyAllowGrid2dShape = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_Grid2dShape object. A non-initialized galrinia_Grid2dShape object (i.e. isNil = true) will be received.")]
        public virtual unsafe Grid2dShape narrowEntity(Entity entity)
        {
            // No flag is passed here, so the outcome for an entity that is not a Grid2dShape is
            // decided inside Grid2dShape.narrowEntity.
            return Grid2dShape.narrowEntity(entity);
        }

    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class Grid2dShape : BaseShape, IGrid2dShape {

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dShape object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dShape object.")]
        public unsafe galrinia_Grid2dShape* grid2dShape()
        {
            // This goes through the virtual unmanaged(), so an override in a subclass is honoured.
            return unmanaged();
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dShape object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dShape object.")]
        public unsafe virtual galrinia_Grid2dShape* unmanaged()
        {
            // The pointer cast is unchecked. _unmanaged must point at an galrinia_Grid2dShape while
            // this wrapper is in use.
            return (galrinia_Grid2dShape*)_unmanaged;
        }

        /// <summary>
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dShape object.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_Grid2dShape object.")]
        public unsafe galrinia_Grid2dShape* op_Implicit()
        {
            // This is an instance method and not a conversion operator, so it is only ever called
            // by name.
            return unmanaged();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            unsafe
            {
                if (disposing)
                {
                    try
                    {
                        // The release sits in try so that the base cleanup in the finally runs
                        // even if it throws.
                        releaseUnmanaged();
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    // Only the base class's cleanup runs on this path.
                    base.Dispose(false);
                }
            }
        }
    }
}
