#region Using Directives

using System;
using System.Collections.Generic;
#endregion

namespace FENVITEC.IP.ImageAnalysis.Data
{
    /// <summary>
    /// Base class for extra fields that can be placed upon pick objects.
    /// </summary>
    [Serializable]
    public abstract class FieldBase
    {
        /// <summary>
        /// Protected, so only derived holders can be created. CreateField relies on each subclass
        /// having its own public parameterless constructor.
        /// </summary>
        protected FieldBase(){}
    }

    /// <summary>
    /// An extra field placed upon pick objects that is a single value of the specified type.
    /// </summary>
    /// <typeparam name="T">The type of the field.</typeparam>
    [Serializable]
    public class FieldValue<T>: FieldBase
    {
        /// <summary>
        /// Creates a default instance of the field.
        /// </summary>
        public FieldValue() { }

        /// <summary>
        /// Left at default(T) until first read or set. Reference types start as null.
        /// </summary>
        private T value;

        /// <summary>
        /// Gets or sets the value for the pick.
        /// </summary>
        public T Value
        {
            get
            {
                // For value types this test is never true, so only null reference values are
                // replaced.
                if (value == null)
                {
                    // Got to check if it is a value type.
                    try
                    {
                        // Strings are left null because string has no parameterless constructor,
                        // so the read returns null.
                        if (typeof(T) != typeof(string))
                        {
                            // It is null, so need to construct a new value.
                            value = (T)Activator.CreateInstance(typeof(T));
                        }
                    }
                    catch { }
                }
                // Reading can change state. The first read may store a new default instance.
                return this.value;
            }
            // Setting null is allowed. The next read of a non-string reference type replaces it
            // with a fresh instance.
            set { this.value = value; }
        }
    }

    /// <summary>
    /// Defines the base for fields defining how a feature can sense around itself.
    /// </summary>
    [Serializable]
    public abstract class SenseFieldValueBase: FieldValue<Primitives.Sense.Senses>
    {
        /// <summary>
        /// Fixed by the subclass constructor and read only. It tells how the stored Senses value is
        /// to be interpreted.
        /// </summary>
        private Primitives.Sense.SenseCategories senseCategory;

        /// <summary>
        /// Creates a new sense field base value for the specified sense category.
        /// </summary>
        /// <param name="senseCategory">The sense category that defines how the sense should be interpretted.</param>
        public SenseFieldValueBase(Primitives.Sense.SenseCategories senseCategory) { this.senseCategory = senseCategory; }

        /// <summary>
        /// Gets the sense category for the sense.
        /// </summary>
        public Primitives.Sense.SenseCategories SenseCategory { get { return senseCategory; } }
    }

    /// <summary>
    /// A field value that defines the sense for fill status.
    /// </summary>
    [Serializable]
    public class FillStatusFieldValue: SenseFieldValueBase
    {
        /// <summary>
        /// Creates a new instance of the fill status value.
        /// </summary>
        public FillStatusFieldValue() :
            base(Primitives.Sense.SenseCategories.FillStatus) { }
    }

    /// <summary>
    /// A field value that defines the sense for image orientation.
    /// </summary>
    [Serializable]
    public class ImageOrientationFieldValue: SenseFieldValueBase
    {
        /// <summary>
        /// Creates a new instance of the image orientation value.
        /// </summary>
        public ImageOrientationFieldValue() :
            base(Primitives.Sense.SenseCategories.ImageOrientation) { }
    }

    /// <summary>
    /// A field value that defines the sense for fracture mode.
    /// </summary>
    [Serializable]
    public class FractureModeFieldValue: SenseFieldValueBase
    {
        /// <summary>
        /// Creates a new instance of the fracture mode value.
        /// </summary>
        public FractureModeFieldValue() :
            base(Primitives.Sense.SenseCategories.FractureMode) { }
    }

    /// <summary>
    /// A field value that defines the sense for fault slip.
    /// </summary>
    [Serializable]
    public class FaultSlipFieldValue: SenseFieldValueBase
    {
        /// <summary>
        /// Creates a new instance of the fault slip value.
        /// </summary>
        public FaultSlipFieldValue() :
            base(Primitives.Sense.SenseCategories.FaultSlip) { }
    }

    /// <summary>
    /// A field value that defines the sense for facing direction.
    /// </summary>
    [Serializable]
    public class FacingDirectionFieldValue: SenseFieldValueBase
    {
        /// <summary>
        /// Creates a new instance of the facing direction value.
        /// </summary>
        public FacingDirectionFieldValue() :
            base(Primitives.Sense.SenseCategories.FacingDirection) { }
    }

    /// <summary>
    /// A field value that defines the sense for Unconformity.
    /// </summary>
    [Serializable]
    public class UnconformitynFieldValue : SenseFieldValueBase
    {
        /// <summary>
        /// Holds an unconformity classification as a Sense value interpreted under the Unconformity
        /// category.
        /// </summary>
        public UnconformitynFieldValue()
            : base(Primitives.Sense.SenseCategories.Unconformity) { }
    }
    /// <summary>
    /// An extra field for placed upon pick objects that is a list of values of the specified type.
    /// </summary>
    /// <typeparam name="T">The type of the list.</typeparam>
    [Serializable]
    public class FieldValueList<T> : FieldBase
    {
        /// <summary>
        /// Creates a default instance of the field.
        /// </summary>
        public FieldValueList() { }

        /// <summary>
        /// Created lazily, so Values is never null when read.
        /// </summary>
        private List<T> values;

        /// <summary>
        /// Gets or sets the value for the field.
        /// </summary>
        public List<T> Values
        {
            get
            {
                if (values == null)
                {
                    values = new List<T>();
                }
                return values;
            }
            // Setting null is allowed. The next read then replaces it with a new empty list.
            set { values = value; }
        }
    }
}
