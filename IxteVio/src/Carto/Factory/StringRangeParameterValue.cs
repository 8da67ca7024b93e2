#region Summary
/// <summary>
///   This class defines a parameter value as a collection of strings which define
///   a "valid" range.
/// </summary>
#endregion

#region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Text;
#endregion

namespace IxteVio.Carto.Factory
{

  /// <summary>
  /// Defines a <tt>RangeParameterValue</tt> that contains strings.  The
  /// values are checked with equality ONLY.
  /// </summary>
    public sealed class StringRangeParameterValue : RangeParameterValue
	{
        /// <summary>
        /// Holds a private copy of the constructor's array, so later changes to the caller's array
        /// do not alter the range.
        /// </summary>
        private readonly string[] m_values;
        private const int HASH_LIMIT = 0x7FFF;

	#region Constructors

	/// <summary>
	/// Constructs a range value for String.
	/// </summary>
	///
	/// <param name="values">the potential values</param>
		public StringRangeParameterValue(string[] values)
		{
            // Throws when values is null; an empty array gives a range that accepts nothing.
            this.m_values = new String[values.Length];

            for (int i = 0; i < values.Length; i++)
			{
                this.m_values[i] = values[i];
            }
        }
	#endregion

	#region Accessors

	/// <summary>
	/// The Range of values for this parameter.
	/// </summary>
	public string[] StringRange
	{
            // Returns the internal array itself, so a caller who writes into it changes the range
            // in place.
            get { return this.m_values; }
    }

    #endregion

	#region IParameterValue Members

	/// <summary>
	/// Provide access to the Value of the constraint.
	/// </summary>
	public override Object Value
	{
            get { return m_values; }
        }
	
	/// <summary>
	/// Provide access to the class which the Value represents
	/// (used for type checks).
	/// </summary>
	public override System.Type ValueType
	{
		get { return m_values.GetType(); }
        }
        #endregion

	#region IRangeParameterValue Members

	/// <summary>
	/// Tests whether a parameter value is within range.
	/// Will only be true if object is equal to one of the string
        /// objects in the array.
	/// </summary>
	/// <param name="obj">The object to check</param>
	/// <returns>true if obj is equal to one in the range</returns>
	public override bool IsInRange(Object obj)
	{
            // Only strings can be in range; null or any other type returns false.
            if (!(obj is String)) {return false;}
            
            String s = (String)obj;
            for (int i = 0; i < m_values.Length; i++)
			{
                if (s.Equals( m_values[i]))
				{return true;}
			}
            return false;
        }

	#endregion

	/// <summary>
        /// Create a StringBuilder and output our range of values.
	/// </summary>
        public override String ToString()
		{
            StringBuilder sb = new StringBuilder();
            
            for (int i = 0; i < m_values.Length; i++)
			{
				if (i > 0)
				{
                    sb.Append( ", ");
                }
                sb.Append( m_values[i]);
            }
            
            return sb.ToString();
        }
        
	/// <summary>
        /// Two StringRangeParameterValues are equal if their value arrays
        /// hold the same strings, in any order.
	/// </summary>
        public override bool Equals( Object obj)
		{
            if (!(obj is StringRangeParameterValue)) {return false;}
            
            StringRangeParameterValue range = (StringRangeParameterValue)obj;


            // Removing each match from a working list makes duplicates count: {"a","a"} does not
            // equal {"a"}, while order is ignored.
            List<string> temp = new List<string>();
            for (int j = 0; j < range.m_values.Length; j++)
            {
                temp.Add(range.m_values[j]);
            }

            for (int i = 0; i < m_values.Length; i++)
            {
                if (!temp.Contains(m_values[i]))
                {
                    return false;
                }
                temp.Remove(m_values[i]);
            }
            return temp.Count == 0;
        }

	/// <summary>
	/// Computes a hash code from the values of the range.
	/// </summary>
        public override int GetHashCode()
		{
            // Summing per-element hashes keeps the code independent of order, which matches
            // Equals; the running modulo keeps the total under 0x7FFF.
            int result = 0;
            for (int i = 0; i < m_values.Length; i++)
			{
                int h = m_values[i].GetHashCode() % HASH_LIMIT;
                result = (result + h + HASH_LIMIT) % HASH_LIMIT;
            }
            return result;
        }

    } // end of StringRangeParameterValue
} // end of namespace
