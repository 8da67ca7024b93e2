// Operations of CoordSystemParameter: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class CoordSystemParameter
    {
        /// <summary>
        /// Each call goes back to native code with the handle from unmanaged(). The wrapper keeps
        /// no copy of the name between calls.
        /// </summary>
        public virtual unsafe string getName()
        {
            return Module1.galrinia_CoordSystemParameter_getName(unmanaged());
        }

        /// <summary>
        /// The name is handed to native code with no check here, so a null name reaches the native
        /// call unchanged.
        /// </summary>
        public virtual unsafe void setName(string name)
        {
            Module1.galrinia_CoordSystemParameter_setName(unmanaged(), name);
        }

        /// <summary>
        /// The native call yields an integer, which is cast to CoordSystemDataType. A C# enum cast
        /// never fails, so a code with no matching member comes back holding that bare number.
        /// </summary>
        public virtual unsafe CoordSystemDataType dataType()
        {
            return (CoordSystemDataType)Module1.galrinia_CoordSystemParameter_dataType(unmanaged());
        }

        /// <summary>
        /// stringValue, doubleValue and intValue each read through their own native call. Nothing
        /// here compares the requested kind with dataType().
        /// </summary>
        public virtual unsafe string stringValue()
        {
            return Module1.galrinia_CoordSystemParameter_stringValue(unmanaged());
        }

        public virtual unsafe double doubleValue()
        {
            return Module1.galrinia_CoordSystemParameter_doubleValue(unmanaged());
        }

        public virtual unsafe int intValue()
        {
            return Module1.galrinia_CoordSystemParameter_intValue(unmanaged());
        }

        /// <summary>
        /// The three setters forward their value as is and, like the getters, do not consult
        /// dataType() first.
        /// </summary>
        public virtual unsafe void setStringValue(string value)
        {
            Module1.galrinia_CoordSystemParameter_setStringValue(unmanaged(), value);
        }

        public virtual unsafe void setDoubleValue(double value)
        {
            Module1.galrinia_CoordSystemParameter_setDoubleValue(unmanaged(), value);
        }

        public virtual unsafe void setIntValue(int value)
        {
            Module1.galrinia_CoordSystemParameter_setIntValue(unmanaged(), value);
        }

        /// <summary>
        /// Frees the native object at most once. The null check skips a second delete, and clearing
        /// _unmanaged afterwards turns a repeat call into a no-op.
        /// </summary>
        private unsafe void coordSystemParameterDelete()
        {
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        /// <summary>
        /// Keeps the given pointer itself rather than a copy of the native object. This wrapper and
        /// any other holder of that pointer act on the same object.
        /// </summary>
        public unsafe CoordSystemParameter(galrinia_CoordSystemParameter* native)
        {
            _unmanaged = (galrinia_CoordSystemParameter*)native;
        }

        /// <summary>
        /// Assigns no native pointer, so this instance has no native object attached by this
        /// constructor.
        /// </summary>
        public CoordSystemParameter()
        {
        }
    }
}
