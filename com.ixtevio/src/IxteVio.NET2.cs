namespace com.ixtevio
{
    // Metadata Attributes
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    
    
    /// C# wrapper for the C++ class &lt;c&gt;galrinia_BrickVolumeClass&lt;/c&gt;.
    [DescriptionAttribute("Provides methods pertaining to the BrickVolume class.")]
    public partial class BrickVolumeClass : com.ixtevio.IBrickVolumeClass
    {
        /// Return a list of all the BrickVolume objects associated with the given Project object.\n<br/>An empty array (size = 0) will be returned if there are no BrickVolume associated with the given galrinia_Project.\n<br/>@param project the project.<br/>@returns The list of Wells associated with the given Project.
        [DescriptionAttribute("Return a list of all the BrickVolume objects associated with the given Project object.\n" +
            "An empty array (size = 0)  will be returned if there are no BrickVolume associat" +
            "ed with the given galrinia_Project.\n" +
            "@param project the project." +
            "@returns The list of Wells associated with the given Project.")]
        public virtual BrickVolume[] getBrickVolumesInProject(Project aProject)
        {
            // This forwards to the static method on BrickVolume. The instance exists only so
            // callers can reach the static API through IBrickVolumeClass. The documented result
            // for a project with no volumes is an empty array rather than null.
            return BrickVolume.getBrickVolumesInProject(aProject);
        }
        
        /// Narrows an Entity object to an BrickVolume object.\n<br/>@param entity the entity to be narrowed to an BrickVolume object.
        [DescriptionAttribute("Narrows an Entity object to an BrickVolume object.\n" +
            "@param entity the entity to be narrowed to an BrickVolume object.")]
        public virtual BrickVolume narrowEntity(Entity entity)
        {
            // This delegates to the static narrowing method, and the result is returned unchanged.
            // Any handling of an entity that is not a BrickVolume is left to that method.
            return BrickVolume.narrowEntity(entity);
        }
        
        /// Narrows an EntityArray object to an array of BrickVolume objects.\n<br/>@param entities the entity array to be narrowed to an array of BrickVolume objects.
        [DescriptionAttribute("Narrows an EntityArray object to an array of BrickVolume objects.\n" +
            "@param entities the entity array to be narrowed to an array of BrickVolume objec" +
            "ts.")]
        public virtual BrickVolume[] narrowEntityArray(Entity[] entities)
        {
            // The array is passed through as given, and the narrowed array comes straight back.
            // Empty or null input is handled only by the static method.
            return BrickVolume.narrowEntityArray(entities);
        }
        
        /// Creates a new BrickVolume seismic data cube.  Some of these input arguments might be ignored due to vendor devkit limitations.\n<br/>@param session owner of the object for lifecycle management @param parent the 3D survey that will contain the new PostStack3d @param name name to be used when creating the new PostStack3d @param sampleKind seismic data description (e.g. \"SeismicAmplitude\") @param sampleUnit seismic data unit-of-measurement (nothing to do with the Z units) @param storageDataType format of the sample data (e.g. byte, short, long, float) @param numBitsPrecision specifies the number of bits to use for the dataType. Refer to the galrinia_SeismicDataset class for more details. @param startInline indicates where volume is located within the 3D survey @param endInline indicates where volume is located within the 3D survey @param deltaInline indicates the trace decimation with respect to the 3D survey grid @param startXline indicates where volume is located within the 3D survey @param endXline indicates where volume is located within the 3D survey @param deltaXline indicates the trace decimation with respect to the 3D survey grid @param firstZ the starting value along the Z-axis, specified in unitsZ @param lastZ the ending value along the Z-axis, specified in unitsZ @param deltaZ the sampling interval along the Z-axis, specified in unitsZ      The total number of samples for each trace along the Z-axis is calculated by the following:      ((lastZ - firstZ) / deltaZ) + 1 @param unitsZ identifies the unit-of-measurement along the Z-axis (e.g. ms, s, ft, m) @param numInlinesPerBrick number of samples for each brick (subcube) along the Inline axis @param numXlinesPerBrick number of samples for each brick (subcube) along the Crossline axis @param numZPerBrick number of samples for each brick (subcube) along the Z axis @param compressionFactor percentage between zero and one; zero indicates no compression, one indicates maximum compression @return the newly created BrickVolume object @throws galrinia_UserException if invalid input arguments or the volume could not be created
        [DescriptionAttribute("Creates a new BrickVolume seismic data cube.  Some of these input arguments m" +
            "ight be ignored due to vendor devkit limitations.\n" +
            "@param session owner of the object for lifecycle management" +
            " @param parent the 3D survey that will contain the new PostStack3d @param name na" +
            "me to be used when creating the new PostStack3d @param sampleKind seismic data d" +
            "escription (e.g. \"SeismicAmplitude\") @param sampleUnit seismic data unit-of-measu" +
            "rement (nothing to do with the Z units) @param storageDataType format of the sam" +
            "ple data (e.g. byte, short, long, float) @param numBitsPrecision specifies the n" +
            "umber of bits to use for the dataType. Refer to the galrinia_SeismicDataset class for" +
            " more details. @param startInline indicates where volume is located within the" +
            " 3D survey @param endInline indicates where volume is located within the 3D surv" +
            "ey @param deltaInline indicates the trace decimation with respect to the 3D surve" +
            "y grid @param startXline indicates where volume is located within the 3D survey " +
            "@param endXline indicates where volume is located within the 3D survey @param de" +
            "ltaXline indicates the trace decimation with respect to the 3D survey grid @para" +
            "m firstZ the starting value along the Z-axis, specified in unitsZ @param lastZ t" +
            "he ending value along the Z-axis, specified in unitsZ @param deltaZ the sampling" +
            " interval along the Z-axis, specified in unitsZ " +
            "     The total number of samples for each trace along the Z-axis is calculated " +
            "by the following:" +
            "      ((lastZ - firstZ) / deltaZ) + 1 @param unitsZ identifies the unit-of-measurement al" +
            "ong the Z-axis (e.g. ms, s, ft, m) @param numInlinesPerBrick number of samples for" +
            " each brick (subcube) along the Inline axis @param numXlinesPerBrick number of s" +
            "amples for each brick (subcube) along the Crossline axis @param numZPerBrick num" +
            "ber of samples for each brick (subcube) along the Z axis @param compressionFacto" +
            "r percentage between zero and one; zero indicates no compression, one indicates " +
            "maximum compression @return the newly created BrickVolume object @throws galrinia_Use" +
            "rException if invalid input arguments or the volume could not be created")]
        public virtual BrickVolume createBrickVolume(Session session, SeismicGeometry3d parent, string name, string sampleKind, Unit sampleUnit, DataType storageDataType, short numBitsPrecision, float startInline, float endInline, float deltaInline, float startXline, float endXline, float deltaXline, float firstZ, float lastZ, float deltaZ, Unit unitsZ, int numInlinesPerBrick, int numXlinesPerBrick, int numZPerBrick, float compressionFactor)
        {
            // Every argument is forwarded unchanged and in the same order to the static factory,
            // so no range checks happen in this wrapper. With firstZ 0, lastZ 1000 and deltaZ 4,
            // the documented sample count per trace is ((1000 - 0) / 4) + 1 = 251.
            // compressionFactor is documented as lying between zero and one.
            return BrickVolume.createBrickVolume(session, parent, name, sampleKind, sampleUnit, storageDataType, numBitsPrecision, startInline, endInline, deltaInline, startXline, endXline, deltaXline, firstZ, lastZ, deltaZ, unitsZ, numInlinesPerBrick, numXlinesPerBrick, numZPerBrick, compressionFactor);
        }
    }
}
namespace com.ixtevio
{
    using System.ComponentModel;
    
    /// C# wrapper for the C++ class &lt;c&gt;galrinia_Event&lt;/c&gt;.
    [DescriptionAttribute("The Event class is the base class for all the wrapped IxteVio Events." +
        "\nIt is used both when sending and receiving events.")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class Event : com.ixtevio.IEvent
    {
        
        /// A _pointer to the unmanaged class.
        protected unsafe galrinia_Event* _unmanaged;
        
        /// <summary>
        /// The constructor is protected and leaves _unmanaged unset. A usable Event therefore comes
        /// only from a derived class or a factory that fills the pointer; constructing one and
        /// calling its members first would pass a null pointer to native code.
        /// </summary>
        protected Event()
        {
        }
        
        /// Returns this Event object's numeric user ID of the process which generated the event. It may be zero (not being set).
        [DescriptionAttribute("Returns this Event object\'s numeric user ID of the process which generated th" +
            "e event. It may be zero (not being set).")]
        public virtual unsafe int getUserID()
        {
            // The pointer is passed straight to the native getter with no null guard, so this is
            // only meaningful once _unmanaged is set. A result of zero is a valid return meaning
            // the ID was not set, not a failure, so callers must not treat zero as an error.
            return Module1.galrinia_Event_getUserID(@unmanaged());
        }
        
        /// Sends the event using the specified event channel.\n<br/>This send method will filter out NULL values and will break up the event\n<br/>to multiple pieces before sending it. Using this sending method is recommended\n<br/>for large grids.
        [DescriptionAttribute("Sends the event using the specified event channel.\n" +
            "This send method will filter out NULL values and will break up the event\n" +
            "to multiple pieces before sending it. Using this sending method is recommended\n" +
            "for large grids.")]
        public virtual void send(EventChannel channel)
        {
            // Sending is delegated to the channel, which receives this wrapper, so the channel's
            // send decides how the event is split or filtered. A null channel throws
            // NullReferenceException here before anything is sent.
            channel.send(this);
        }
        
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Event object.
        [DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_Event object.")]
        public unsafe galrinia_Event* @event()
        {
            // This calls the virtual @unmanaged() instead of reading _unmanaged directly. An
            // override in a derived wrapper is therefore honoured here too, and @event(), the
            // implicit conversion and getUserID all see one pointer.
            return @unmanaged();
        }
        
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Event object.
        [DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_Event object.")]
        public virtual unsafe galrinia_Event* @unmanaged()
        {
            // This returns the raw field with no null check. Until a derived class or factory
            // assigns _unmanaged, callers get a null pointer, so every native call built on it
            // depends on that assignment having happened first.
            return _unmanaged;
        }
        
        /// Returns the pointer to the (unmanaged) wrapped galrinia_Event object.
        [DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_Event object.")]
        [System.Runtime.CompilerServices.SpecialName]
        public unsafe galrinia_Event* op_Implicit()
        {
            // This is the method body of the implicit conversion operator to galrinia_Event*, so the
            // conversion reads the same pointer as @unmanaged(). Because it goes through the
            // virtual @unmanaged() rather than the field, a subclass that overrides @unmanaged()
            // changes what the conversion yields as well.
            return this.@unmanaged();
        }
    }
}
namespace com.ixtevio
{
    using System.ComponentModel;
    
    /// C# wrapper for the C++ class &lt;c&gt;galrinia_EventClass&lt;/c&gt;.
    [DescriptionAttribute("Common event related methods.")]
    public partial class EventClass : com.ixtevio.IEventClass
    {
        
        /// Narrows an EntityArray object to an array of Event objects.\n<br/>@param entities the entity array to be narrowed to an array of Event objects.
        [DescriptionAttribute("Narrows an EntityArray object to an array of Event objects.\n" +
            "@param entities the entity array to be narrowed to an array of Event objects.")]
        public virtual Event[] narrowEntityArray(Entity[] entities)
        {
            // This uses the same pattern as BrickVolumeClass. The instance wrapper exists for the
            // IEventClass interface and forwards to the static narrowing on Event without checking
            // its input.
            return Event.narrowEntityArray(entities);
        }
    }
}
