using System;
using System.Text;

namespace IxteVio.Unit
{
    /// <summary> Class for holding a series of double values with associated unit.
	/// </summary>
	public class DoubleQuantitySeries
		: AbstractQuantity
        , IComparable<DoubleQuantitySeries>
	{
        /// <summary>
        /// The series stores the caller's array as given and does not copy it, unless it is built
        /// with the copy constructor.
        /// </summary>
        private readonly double[] m_values;
        private readonly double m_nullValue;
        private readonly bool m_nullEnabled;
        /// <summary>
        /// The cached string form, its checksum and the dirty flag decide whether ToString has to
        /// rebuild the text.
        /// </summary>
        private bool m_isDirty;
        private bool m_isCheckSum;
        private uint m_checksum;
        private string m_stringForm;
        
        #region Public Properties

        /// <summary> Get the null value of the series.
		/// </summary>
		/// <returns> The null value.
		/// </returns>
		public virtual double NullValue
		{
			get { return m_nullValue; }
		}
		
		/// <summary> Whether the null value is enabled.
		/// </summary>
		/// <returns> True if the null value is enabled.
		/// </returns>
		public virtual bool NullEnabled
		{
            get { return m_nullEnabled; }
        }

        /// <summary> Get the values of the quantity.
		/// </summary>
		/// <returns> The values.
		/// </returns>
		public virtual double[] Values
		{
            get 
            {
            	// Getting the array marks the series dirty, because the caller could change its
            	// contents after this point.
            	m_isDirty = true; // remember that we might be changing the
            	                  // contents of the array
                return m_values;
            }
        }

        public int Size
        {
            get { return m_values.Length; }
        }

        #endregion

        #region Constructors
		/// <summary> Constructor with or without null value enabled.
		/// </summary>
		public DoubleQuantitySeries( IUnit unit, double[] values) : base( unit)
		{
            if (values == null)
            {
                throw new NullReferenceException(
                    "Array of values cannot be null.");
            }

	        m_values = values;
            // When nulls are disabled, NaN is stored in the null slot but it is never compared
            // against the values.
            m_nullValue = Double.NaN;
            m_nullEnabled = false;
        }
		
		/// <summary> Constructor with or without null value enabled.
		/// </summary>
		public DoubleQuantitySeries( IUnit unit, double[] values, double nullValue) : base( unit)
		{
            if (values == null)
            {
                throw new NullReferenceException(
                    "Array of values cannot be null.");
            }

            m_values = values;
            m_nullValue = nullValue;
            m_nullEnabled = true;
        }

        /// <summary>
        /// Sets this value to the value of the parameter.
        /// </summary>
        /// <param name="original">The original to copy.</param>
        public DoubleQuantitySeries(DoubleQuantitySeries original) : base(original.Unit)
        {
            // This check runs after base(original.Unit) has already dereferenced original. A null
            // original therefore fails before the check is reached.
            if (original == null) {
                throw new NullReferenceException(
                    "No original given for copying.");
            }

            // The copy constructor takes a deep copy of the array. Only this constructor keeps the
            // new series independent of the original.
            m_values = new double[original.m_values.Length];
            if (original.m_values.Length > 0) {
                Array.Copy(original.m_values, m_values, original.m_values.Length);
            }
            m_nullValue = original.m_nullValue;
            m_nullEnabled = original.m_nullEnabled;
        }

        public DoubleQuantity GetQuantity(int i)
        {
            // This does no bounds check of its own. An index outside the array throws
            // IndexOutOfRangeException.
            return new DoubleQuantity(Unit,m_values[i]);
        }
        #endregion
        #region Public Methods

        /// <summary> Get the values in the specified units.
		/// </summary>
		/// <returns> The converted values.
		/// </returns>
		public virtual double[] ConvertTo( IUnit toUnit)
		{
		    IUnitConverter converter;
            IUnit fromUnit = this.Unit;

            // When nulls are enabled, the converter is given the null value so that null values
            // are mapped as nulls.
            if(m_nullEnabled)
			    converter = fromUnit.Catalog.GetConverter(fromUnit, toUnit, 0.0f, m_nullValue);
            else
                converter = fromUnit.Catalog.GetConverter(fromUnit, toUnit);
			return converter.Convert(m_values);
		}

        /// <summary>
        /// Compares this instance with a specified DoubleQuantitySeries object and
        /// indicates whether this instance precedes, follows, or appears in
        /// the same position in the sort order as the specified
        /// DoubleQuantitySeries. The comparison is dependent only on the values, and
        /// the values can be converted between units.
        /// </summary>
        /// <param name="other">A DoubleQuantitySeries object to compare this
        /// instance to.</param>
        /// <returns>A number less than zero indicates that this instance
        /// follows value in the sort order. A number greater than zero
        /// indicates that this instance precedes value in the sort order.
        /// Zero indicates that they are the same.</returns>
		public virtual int CompareTo(DoubleQuantitySeries other)
		{
	        // Check for this
	        if (other == this)
	            return 0;

			// A series without nulls always sorts before a series that has nulls enabled, whatever
			// the values are.
			if (m_nullEnabled != other.m_nullEnabled) {
				// Disabled null has higher rank than enabled null
				if (!m_nullEnabled)
					return -1;
				else
					return 1;
			}

			int result = 0;
	        IUnit thisUnit = Unit;
	        IUnit otherUnit = other.Unit;

            if (thisUnit.IsEquivalent(otherUnit))
            {
	            // No need to convert, only compare value arrays
	            result = CompareArrays(m_values, m_nullValue, 
	            	other.m_values, other.m_nullValue, m_nullEnabled);
	        } else  {
	            // Convert to same unit and then compare
	            if (m_values == null || other.m_values == null) {
	            	// This result is overwritten by the conversion attempt below.
	            	result = (m_values == null) ? -1 : 1;
	            }
				try
				{
					DoubleQuantitySeries otherConvert;
					if(m_nullEnabled) {
						// The converted series takes this series's null value, so the recursive
						// CompareTo call compares the two with matching null settings.
						otherConvert = new DoubleQuantitySeries(thisUnit, other.ConvertTo(thisUnit), m_nullValue);
					} else {
						otherConvert = new DoubleQuantitySeries(thisUnit, other.ConvertTo(thisUnit));
					}
            		
	                // The recursive call ends because the units are now equivalent, and the
	                // comparison takes the branch with no conversion.
	                result = this.CompareTo(otherConvert);

	            } catch ( NoConversionException ) {
	            	// Not possible to convert since units belong to different
	            	// unit catalogs or other dimensional conflict.
	            	
	            	// Try to sort based on base measurement
	            	IBaseMeasurement thisBase = thisUnit.BaseMeasurement;
	            	IBaseMeasurement otherBase = otherUnit.BaseMeasurement;
	            	// When both base measurements are present, or both are absent, the series are
	            	// compared by their raw values and then by unit symbol. Otherwise the series
	            	// that has a base measurement sorts last.
	            	if ((thisBase == null && otherBase == null) ||
	            		(thisBase != null && otherBase != null))
		            {
		            	// sort on values
	        			result = CompareArrays(m_values, m_nullValue, 
	        				other.m_values, other.m_nullValue, m_nullEnabled);
	        			
	        			// sort on unit symbols
	            		if (result == 0)
	            			result = thisUnit.Symbol.CompareTo(otherUnit.Symbol);
	            	} else if (thisBase != null && otherBase == null) {
	            		result = 1;
	            	} else {
	            		result = -1;
	            	}
	            }
			} // of else do conversion
			return result;
		} // End of compare
 
           /// <summary> Get the string representation of the quantity value(s).
    		/// </summary>
    		/// <returns> The string format.
    		/// </returns>
    		public override System.String ToString()
    		{
    	        IUnit unit = Unit;
    	        if (m_values.Length == 0) return "() " + unit.Symbol;

    	        uint checkSum = m_checksum;
    	        double value;
    	        byte[] bits;

    	        // The checksum XORs the low and high 32-bit halves of every double. A series whose
    	        // array has been handed out through Values is always rebuilt.
    	        if (m_isDirty || !m_isCheckSum)
    	        {
    	            checkSum = 0;
    	            foreach (double d in m_values)
		            {
		                value = (double)d;
                        bits = BitConverter.GetBytes(value);
		                checkSum ^= BitConverter.ToUInt32(bits, 0);
		                checkSum ^= BitConverter.ToUInt32(bits, 4);
		            }
        		}

    	        if (m_isDirty || checkSum != m_checksum || m_stringForm == null)
                {
                    StringBuilder buf = new StringBuilder();
                    buf.Append('(');
                    // An empty series has already returned, so element 0 exists here.
                    if (m_nullEnabled && IsNullValue(m_values[0], m_nullValue))
                        buf.Append("null");
                    else			
                        buf.Append(m_values[0].ToString());

            		if (m_values.Length > 1)
				    {
					    if (m_nullEnabled)
					    {
						    for (int i = 1; i < m_values.Length; i++)
						    {
				                buf.Append(", ");
                                if (IsNullValue(m_values[i], m_nullValue))
                                    buf.Append("null");
                                else
						            buf.Append(m_values[i].ToString());
        					}
                        } else {
                            for (int i = 1; i < m_values.Length; i++)
						    {
                                buf.Append(", ");
                                buf.Append(m_values[i].ToString());
                            }
                        }
				    }

				    buf.Append(')');
                IUnitCatalog catalog = Unit.Catalog;
				    // The unit symbol is added only when the unit is not the catalog's unitless
				    // unit. This differs from the empty case above, which always adds it.
				    if (!Unit.Equals(catalog.UnitlessUnit))
				    {
				        buf.Append(" '");
				        buf.Append(unit.Symbol);
				        buf.Append('\'');
				    }

        	        // The cache is only refreshed after the text has been built, so a series that
        	        // never changes is formatted just once.
        	        m_isCheckSum = true;
        	        m_checksum = checkSum;
        	        m_stringForm = buf.ToString();
            	}

            	return m_stringForm;
            }

            /// <summary>
            /// Serves as a hash function for a particular type, suitable for
            /// use in hashing algorithms and data structures like a hash
            /// table.
            /// </summary>
            /// <returns>A hash code for the current object.
            /// </returns>
    		public override int GetHashCode()
    		{
    	        if (m_values == null)
    	            return base.GetHashCode();
    	        else
    	            return m_values.Length;
            }

		/// <summary>
        /// Indicates whether this instance and a specified parameter are
        /// equal. The comparison is based entirely on the value array, but
        /// the double values can be converted.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>True if the value of this instance equals obj; otherwise,
        /// false.</returns>
    		public override bool Equals(Object obj)
    		{
    			if (this == obj) return true;
    			if (!(obj is DoubleQuantitySeries)) return false; // Null tested here
    			
    			try
    			{
    				// Any exception that CompareTo throws, such as a failed conversion, makes
    				// Equals return false.
    				return this.CompareTo((DoubleQuantitySeries)obj) == 0;
    			} catch (Exception) {
    			}
    			return false;
    		}

        #endregion

        #region Private Methods

        private static bool IsNullValue(double value, double nullValue)
        {
            return value == nullValue || (Double.IsNaN(nullValue) && Double.IsNaN(value));
        }
        
        /// <summary> Compare two arrays and return the result.  The first array with
        /// a lower value in the first out-of-sequence element will be determined to
        /// be the lesser, although NULLs will always be greater, disregarding their
        /// value in the array. Also, if one array is shorter or longer than the
        /// other, the shorter array must compare as lesser.
        /// </summary>
        /// <param name="left">The comparison value array.
        /// </param>
        /// <param name="right">The value to compare against.
        /// </param>
        /// <returns> Returns -1 if the left is less than the right, +1 if it should be
        /// greater than the second, or 0 if they are identical.
        /// </returns>
        private int CompareArrays(double[] left, double leftNull, 
        	double[] right, double rightNull, bool considerNull)
        {
            if (left == null)
            {
                if (right == null)
                return 0;
                else
                    return -1;
            }
            else if (right == null)
            {
                return 1;
            }
    
            // A shorter array always sorts first, before any element is compared.
            if (left.Length == right.Length)
            {
                for (int i = 0; i < left.Length; i++)
                {
                	if (considerNull)
                	{
                		// A null sorts after a value that is not null, and two nulls in the same
                		// position count as equal.
                		if (IsNullValue(left[i], leftNull))
                		{
	                		if (IsNullValue(right[i], rightNull))
	                			continue;
	                		else
	                			return 1;
                		} else {
	                		if (IsNullValue(right[i], rightNull))
	                			return -1;
                		}
                	}
                	// double.CompareTo places NaN first and counts two NaN values as equal.
                	if (left[i].CompareTo(right[i]) != 0)
                		return left[i].CompareTo(right[i]);
                }
                return 0;
            } else {
                if (left.Length < right.Length)
                  return -1;
                else
                  return 1;
            }
        }

        #endregion
    } // of DoubleQuantitySeries
} // of namespace
