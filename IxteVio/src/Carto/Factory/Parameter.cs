/*
 * Holds a named parameter value with an optional EPSG code. Equality is decided by name and value
 * only, with the name compared without regard to case; the code plays no part. Both constructors
 * store their arguments as given.
 */
using System;
using IxteVio;

namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Simple encapsulation of a parameter which will enable additional
    /// features in the future. 
    /// </summary>
    public class Parameter
    {
        private readonly String m_name;
        private readonly Nullable<int> m_epsgCode;
        private readonly ParameterValue m_value;

        public Parameter(String name, ParameterValue paramValue, int? epsgCode)
        {
            this.m_name = name;
            this.m_value = paramValue;
            this.m_epsgCode = epsgCode;
        }

        /// <summary>
        /// Stores 0 as the EPSG code, not null, so EPSGCode returns 0 for parameters built this
        /// way.
        /// </summary>
        public Parameter(String name, ParameterValue paramValue)
        {
            this.m_name = name;
            this.m_value = paramValue;
            this.m_epsgCode = 0;
        }

        public virtual String Name
        {
            get
            {
                return this.m_name;
            }
        }

        public virtual ParameterValue Value
        {
            get
            {
                return this.m_value;
            }
        }

        public virtual Nullable<int> EPSGCode
        {
            get
            {
                return this.m_epsgCode;
            }
        }

        public override bool Equals(Object obj)
        {
            Parameter other;

            // The is-check is also false for null, so Equals(null) returns false before any field
            // is read.
            if (!(obj is Parameter))
            {
                return false;
            }

            other = (Parameter)obj;
            // Both names go through ToUpper, so "Latitude" and "LATITUDE" match. The name must be
            // non-null here and in GetHashCode.
            return other.m_name.ToUpper().Equals(this.m_name.ToUpper()) &&
                this.m_value.Equals(other.m_value);
        }

        public override int GetHashCode()
        {
            // The hash uses the upper-cased name, matching the case-insensitive comparison in
            // Equals.
            return this.m_name.ToUpper().GetHashCode() & this.m_value.GetHashCode();
        }
    }
}
