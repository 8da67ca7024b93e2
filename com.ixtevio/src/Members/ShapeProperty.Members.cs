// Operations of ShapeProperty: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class ShapeProperty
    {
        public virtual unsafe string name
        {
            // Reads and writes pass straight to the native object. Nothing is kept on the managed
            // side.
            get { return Module1.galrinia_ShapeProperty_get_name(unmanaged()); }
            set { Module1.galrinia_ShapeProperty_set_name(unmanaged(), value); }
        }

        public virtual unsafe string type
        {
            get { return Module1.galrinia_ShapeProperty_get_type(unmanaged()); }
            // type is a free string, separate from the DataType enum exposed by dataType.
            set { Module1.galrinia_ShapeProperty_set_type(unmanaged(), value); }
        }

        public virtual unsafe Unit dataUnit
        {
            // Each read builds a new Unit wrapper, or returns null. Setting null passes a null
            // pointer to the native setter.
            get { void* native = Module1.galrinia_ShapeProperty_get_dataUnit(unmanaged());
            return native == null ? null : new Unit((galrinia_Unit*)native); }
            set { Module1.galrinia_ShapeProperty_set_dataUnit(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public virtual unsafe DataType dataType
        {
            // The enum crosses as an int in both directions without a range check, so an unknown
            // native code reads back as an undefined DataType.
            get { return (DataType)Module1.galrinia_ShapeProperty_get_dataType(unmanaged()); }
            set { Module1.galrinia_ShapeProperty_set_dataType(unmanaged(), (int)value); }
        }

        public virtual unsafe double nullValue
        {
            get { return Module1.galrinia_ShapeProperty_get_nullValue(unmanaged()); }
            // The double marker is forwarded unchanged. It is a value, not a nullable, so it is
            // compared by its number.
            set { Module1.galrinia_ShapeProperty_set_nullValue(unmanaged(), value); }
        }

        public virtual unsafe Color color
        {
            get { void* native = Module1.galrinia_ShapeProperty_get_color(unmanaged());
            // Like dataUnit, reads give a new Color wrapper or null, and setting null sends a null
            // pointer.
            return native == null ? null : new Color((galrinia_Color*)native); }
            set { Module1.galrinia_ShapeProperty_set_color(unmanaged(), (value == null ? null : (void*)value.unmanaged())); }
        }

        public unsafe ShapeProperty(galrinia_ShapeProperty* native)
        {
            // The pointer is stored as received for the accessors above.
            _unmanaged = (galrinia_ShapeProperty*)native;
        }

        public ShapeProperty()
        {
        }
    }
}
