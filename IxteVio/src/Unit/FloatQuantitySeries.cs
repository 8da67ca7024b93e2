using System;
using System.Text;

namespace IxteVio.Unit
{
    /// <summary>
    /// A physical quantity expressed as a series (one-dimensional array) of scalar
    /// quantity (one component). Typically this would be expressed as something like
    /// <literal>[12.3, 34.2, 4.5] ft</literal>.
    /// <p>
    /// A FloatQuantitySeries instance is mutable, therefore it does not function well
    /// as a hash table id. It also maintains null float values, supported by native 
    /// NaN .NET float functions.
    /// </p>
    /// </summary>
    /// <remarks>
    /// The Quantity and its associated classes have been designed for generic
    /// use across applications and domains. Where appropriate (e.g. comparison),
    /// implementation have been tailored specifically to core IxteVio requirements.
    /// Occasional use of extraDetails, within exceptions, can help tailor the
    /// information to specific IxteVio needs.
    /// <p>
    /// Technically this should be a Vector quantity, however, copious development
    /// effort suggests a true vector (x, y, z) only become valuable with vector
    /// operations.
    /// </p>
    /// </remarks>    
    /// <since>IxteVio 1.2</since>
    /// <version>$Revision$</version>
    /// <seealso cref="FloatQuantity"/>
    public class FloatQuantitySeries
        :   AbstractQuantity,
            IComparable<FloatQuantitySeries>
    {

        /// <summary>
        /// The array is held by reference, not copied, so changes a caller makes through the passed
        /// array or Values are seen here.
        /// </summary>
        private readonly float[] m_values;
        private readonly float m_nullValue;

        private readonly bool m_nullEnabled;

        /// <summary>
        /// These fields cache the text form. m_isDirty is set whenever Values hands out the array,
        /// since the caller may then write to it.
        /// </summary>
        bool m_isDirty = false;
        bool m_isCheckSum = false;
        uint m_checksum = 0;
        string m_stringForm = null;

        /// <summary>
        /// Returns the value used to mask "no value present" semantic.
        /// <p>
        /// To see if "no value present" is possible check the <literal>nullEnabled</literal>
        /// property and if returns true then this NaN value can be used to detect a
        /// "no value present" situation.
        /// </p>
        /// </summary>
        /// <value>null value used</value>
        /// <seealso cref="NullEnabled"/>
        /// <since>IxteVio 1.3</since>
        public virtual float NullValue
        {
            get { return m_nullValue; }
        }
        

        /// <summary>
        /// Returns true if the null value concept is available/enabled,
        /// otherwise false.
        /// </summary>
        /// <value>indication if null values are enabled</value>
        /// <since>IxteVio 1.3</since>
        public virtual bool NullEnabled
        {
            get { return m_nullEnabled; }
        }

        /// <summary>
        /// Gets the value array of this quantity.
        /// </summary>
        public virtual float[] Values
        {
            get
            {
                // Handing out the array marks the cache stale, because callers can modify elements
                // in place.
                m_isDirty = true;
                return m_values;
            }
        }


        /// <summary>
        /// Constructs a new quantity series using the given unit and values.
        /// </summary>
        /// 
        /// <param name="unit">
        /// The units the series is represented in.
        /// </param>
        /// 
        /// <param name="values">
        /// The particular values of the series
        /// </param>
        public FloatQuantitySeries(IUnit unit, float[] values)
        : base(unit)
        {
            if (values == null)
            {
                throw new NullReferenceException("Array of values cannot be null.");
            }

            m_values = values;
            // Without a null value, NaN is kept only as a placeholder. NaN never equals itself, so
            // no element ever matches it.
            m_nullValue = Single.NaN;
            m_nullEnabled = false;
        }


        /// <summary>
        /// Constructs a new quantity series using the given unit and values that
        /// supports "no value present" semantic.
        /// </summary>
        /// <param name="unit">
        /// The units the series is represented in.
        /// </param>
        /// <param name="values">
        /// The particular values of the series
        /// </param>
        /// <param name="nullValue">
        /// Value to use with a "no value present" semantic.
        /// </param>
        /// <since>IxteVio 1.3</since>
        public FloatQuantitySeries(IUnit unit, float[] values, float nullValue)
        : base(unit)
        {
            if (values == null)
            {
                throw new NullReferenceException("Array of values cannot be null.");
            }

            m_values = values;
            m_nullValue = nullValue;
            m_nullEnabled = true;
        }


        /// <summary>
        /// Copy constructor.
        /// <p>
        /// Note: Does not include this.NullValue reference. 
        /// </p>
        /// </summary>
        /// <param name="original">
        /// The original quantity series.
        /// </param>
        public FloatQuantitySeries(FloatQuantitySeries original)
        :    base(original.Unit)
        {
            // original.Unit is already read in the base call, so a null original fails there
            // before this check is reached.
            if (original==null)
            {
               throw new NullReferenceException("No original given for copying.");
            }

            // Unlike the other constructors, this one copies the array, so the copy is independent
            // of the original.
            m_values = new float[original.m_values.Length];
            if(original.m_values.Length>0)
            {
                Array.Copy(original.m_values, m_values, original.m_values.Length);
            }
            m_nullValue = original.m_nullValue;
            m_nullEnabled = original.m_nullEnabled;
        }


        /// <summary>
        /// Provides a <literal>FloatQuantity</literal> for each of the constituent
        /// components in the value array.
        /// </summary>
        /// <param name="i">
        /// The index of the component for which a quantity is required.
        /// </param>
        /// <returns>
        /// The components as a <literal>FloatQuantity</literal>.
        /// </returns>
        public FloatQuantity GetQuantity(int i)
        {
            return new FloatQuantity(this.Unit, m_values[i]);
        }


        /// <summary>
        /// The number of components in this array.
        /// </summary>
        public int Size
        {
            get
            {
                return m_values.Length;
            }
        }


        /// <summary>
        /// Converts these values to a new series of floatQuantities in a new IUnit
        /// </summary>
        /// <param name="toUnit">
        /// The IUnit to convert the new quantity into.
        /// </param>
        /// 
        /// <returns>A new series quantity of in the requested unit</returns>
        ///
        /// <exception cref="NoConversionException">
        /// The requested units are not compatible or the conversion was not
        /// suppported OR had no recognizable context.
        /// </exception>
        public virtual float[] ConvertTo(IUnit toUnit)
        {
            IUnitConverter converter;
            IUnit fromUnit = this.Unit;
            if (m_nullEnabled)
            {
                // When nulls are enabled, the converter is given the null marker so that null
                // entries can be handled in the conversion.
                converter = fromUnit.Catalog.GetConverter(fromUnit, toUnit, m_nullValue, 0.0);
            }
            else
            {
                converter = fromUnit.Catalog.GetConverter(fromUnit, toUnit);
            }
            return converter.Convert(m_values);
        }

        /// <summary>
        /// Compares this object with the specified object for order
        /// </summary>
        /// 
        /// <param name="other">
        /// The object to be compared
        /// </param>
        /// 
        /// <returns>
        /// a negative integer, zero, or a positive integer as this
        /// object is less than, equal to, or greater than the
        /// specified object
        /// </returns>        
        /// <exception cref="NoConversionException">
        /// The requested units are not compatible or the conversion was not
        /// suppported OR had no recognizable context.
        /// </exception>
        public virtual int CompareTo(FloatQuantitySeries other)
        { 
            if (ReferenceEquals (other, this))
            {
                return 0;   // equal, same object
            }

            // When one series uses nulls and the other does not, the one without nulls sorts
            // first, before values are looked at.
            if (m_nullEnabled != other.m_nullEnabled)
            {   // Non-nulls sorted before nulls
                return (m_nullEnabled ? 1 : -1);
            }

            int compare = 0;

            // Try symbolic comparison first 
            IUnit unitLhs = this.Unit;
            IUnit unitRhs = other.Unit;

            if (unitLhs.IsEquivalent(unitRhs))
            {   // direct match, direct comparison of values is valid
                compare = CompareArrays(m_values, m_nullValue, other.m_values, other.m_nullValue, m_nullEnabled);
            }
            else
            {
                if (m_values == null || other.m_values == null)
                {
                    compare = (m_values == null ? -1 : 1);
                }

                try
                {   // try to take "other" into "this" units
                    FloatQuantitySeries taken;
                    if (m_nullEnabled)
                    {
                        // The converted copy uses this object's null value so that the recursive
                        // comparison matches on both null mode and units.
                        taken = new FloatQuantitySeries(unitLhs, other.ConvertTo(unitLhs), m_nullValue);
                    }
                    else
                    {
                        taken = new FloatQuantitySeries(unitLhs, other.ConvertTo(unitLhs));
                    }
                    // Both sides now share one unit, so this recursion ends in the
                    // direct-comparison branch.
                    compare = this.CompareTo(taken);
                }
                catch (NoConversionException)
                {   // Conversion doesn't exist, don't know what to do, try one last
                    // action of sorting on no unit/unit only
                    IBaseMeasurement measureLhs = unitLhs.BaseMeasurement;
                    IBaseMeasurement measureRhs = unitRhs.BaseMeasurement;

                    if ((measureLhs == null && measureRhs == null) ||
                        (measureLhs != null && measureRhs != null))
                    {
                        compare = CompareArrays(m_values, m_nullValue, other.m_values, other.m_nullValue, m_nullEnabled);
                           
                        if (compare == 0)
                        {
                            compare = unitLhs.Symbol.CompareTo(unitRhs.Symbol);
                        }                       
                    }
                    else    // compare the comparable 
                    {
                        if (measureLhs != null && measureRhs == null)
                            compare = 1;
                        else
                            compare = -1;
                    }
                }
            }

            return compare;
        }


        /// <summary>
        /// Provides a string representation of self. The string will be a valid
        /// (i.e. parsable) Java array format, followed by the string form of the
        /// represented IUnit.
        /// </summary>
        /// <returns>
        /// a string representation of this quantity
        /// </returns>
        public override string ToString()
        {
            IUnit unit = this.Unit;

            // An empty series skips the cache and prints its symbol without quotes.
            if (m_values.Length == 0)
            {
                return "() " + unit.Symbol;
            }

            uint check_sum = m_checksum;

            // The checksum XORs the raw float bits of every element. A changed checksum triggers
            // rebuilding the cached string.
            if (m_isDirty || !m_isCheckSum)
            {   // No check sum yet, so try and calculate it
                check_sum = 0;

                foreach (float v in m_values)
                {   // OK, calculate check sum no hurry
                    float f = (float)v;
                    byte[] bytes = BitConverter.GetBytes(f);
                    // XOR is order-insensitive, and swapped elements or equal pairs cancel out, so
                    // a dirty series is rebuilt whatever the checksum.
                    check_sum ^= BitConverter.ToUInt32(bytes, 0);
                }
            }

            // Calculate the contents string
            if (m_isDirty || check_sum != m_checksum || m_stringForm == null)
            {   // New content only
                StringBuilder sb = new StringBuilder();
                sb.Append('(');

                if (m_nullEnabled)
                {   // (+++, null, ---)
                    // A value equal to the null marker prints as "null", giving output such as
                    // "(1.5, null, 2) 'ft'".
                    if (IsNullValue(m_values[0], m_nullValue))
                    {
                        sb.Append("null");
                    }
                    else
                    {
                        sb.Append(m_values[0].ToString());
                    }
                    if (m_values.Length > 1)
                    {
                        for (int i = 1; i < m_values.Length; i++)
                        {
                            sb.Append(", ");
                            if (IsNullValue(m_values[i], m_nullValue))
                            {
                                sb.Append("null");
                            }
                            else
                            {
                                sb.Append(m_values[i].ToString());
                            }
                        }
                    }
                }
                else
                {   // No null value handling
                    sb.Append(m_values[0].ToString());
                    if (m_values.Length > 1)
                    {
                        for (int i = 1; i < m_values.Length; i++)
                        {
                            sb.Append(", ");
                            sb.Append(m_values[i].ToString());
                        }
                    }
                }

                sb.Append(')');
                IUnitCatalog catalog = this.Unit.Catalog;
                if (!this.Unit.Equals(catalog.UnitlessUnit))   
                { // Disallow appending dimensionless symbols
                    sb.Append(" '");
                    sb.Append(unit.Symbol);
                    sb.Append('\'');
                }


                // Update state
                this.m_isCheckSum = true;
                this.m_checksum = check_sum;
                this.m_stringForm = sb.ToString();
            }

            return m_stringForm;
        }


        #region object method overrides

        /// <summary>
        /// Returns hash code for this quantity.
        /// </summary>
        /// <returns>
        /// a hash code for this quantity.
        /// </returns>
        /// <since>IxteVio 1.3</since>
        public override int GetHashCode()
        {
            if (m_values == null)
            {
                return base.GetHashCode();
            }
            else
            {
                // Only the length, since series in convertible units can be equal; the hash stays
                // stable while the values change.
                return this.m_values.Length;
            }
        }


        /// <summary>
        /// Determines if the the specified object is "equivalent" to this collection.
        /// </summary>
        /// 
        /// <remarks>
        /// An specified object is equivalent to this quantity if their coordinates
        /// are equivalent according to a <literal>equal</literal> comparison. The
        /// order of coordinates is important. This measurement well support the
        /// "commutative" property.
        /// </remarks>
        ///
        /// <param name="obj">
        /// The object to compare to
        /// </param>
        /// 
        /// <returns>
        /// true if specified object is equal to this quantity
        /// </returns>
        ///
        /// <since>IxteVio 1.3</since>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this))
            {   // Same thing
                return true;
            }

            if (!(obj is FloatQuantitySeries))
            {   // Unsupported
                return false;
            }
            
            try
            {
               return (0 == this.CompareTo((FloatQuantitySeries)obj));
            }
            catch (Exception)
            {  // Yipes, we can't be the same if we can't compare
               return false;
            }
        }

        #endregion object method overrides

        private static bool IsNullValue(float value, float nullValue)
        {
            return value == nullValue || (Single.IsNaN(nullValue) && Single.IsNaN(value));
        }

        private int CompareArrays(float[] left, float leftNull,
                                  float[] right, float rightNull,
                                  bool considerNull)
        {
            if (left == null) {
                return (right == null) ? 0 : -1;
            } else if (right == null) {
                return 1;
            }

            // Arrays of equal length are compared element by element. Otherwise the longer array
            // sorts after the shorter one.
            if (left.Length == right.Length) {
                // Comparing numbers, so compare value for value starting at zero
                for (int i = 0; i < left.Length; i++) 
                {
                    if (considerNull)
                    {   // Nulls matter...
                        // A null entry sorts after a non-null entry at the same index, and two
                        // null entries count as equal.
                        if (IsNullValue(left[i], leftNull))
                        {
                            if (IsNullValue(right[i], rightNull))
                            {  // Both are null, so equal
                                continue;
                            }
                            else
                            {  // We're null and right isn't, so we sort after it
                                return 1;
                            }
                        }
                        else if (IsNullValue(right[i], rightNull))
                        {  // We're not-null, and right is, so we sort before it
                            return -1;
                        }
                    }
                    // else compare actual values
                    if (left[i].CompareTo(right[i]) != 0) {
                        return left[i].CompareTo((float) right[i]);
                    }
                }
                // Arrays have same size and identical values
                return 0;
                
            }
            else if (left.Length >= right.Length) {
                // Here the array sizes differ, so base comparison on arrary size
                return 1;
            } else {
                return -1;
           }
        }
    }

}
