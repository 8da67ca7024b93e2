using System;
using System.Text;

namespace IxteVio.Unit
{
    /// <summary>
    /// A physical quantity expressed as a scalar quantity (one component).
    /// <p>
    /// A FloatQuantity is an immutable (read-only) object.
    /// </p>
    /// </summary>
    /// <remarks>
    /// The Quantity and its associated classes have been designed for generic
    /// use across applications and domains. Where appropriate (e.g. comparison),
    /// implementation have been tailored specifically to core IxteVio requirements.
    /// Occasional use of extraDetails, within exceptions, can help tailor the
    /// information to specific IxteVio needs.
    /// </remarks>    
    /// <since>IxteVio 1.2</since>
    /// <version>$Revision$</version>
    /// <seealso cref="FloatQuantitySeries"/>
    public class FloatQuantity
    :   AbstractQuantity,
        IComparable<FloatQuantity>
    {
        private readonly float m_value;

        /// <summary>
        /// The value of this quantity.
        /// </summary>
        public virtual float Value
        {
            get { return m_value; }
        }


        /// <summary>
        /// Constructs a new FloatQuantity with the given unit and value. 
        /// </summary>
        /// <param name="unit">  the units this quantity is represented in</param>
        /// <param name="v">     the particular value of this quantity</param>
        public FloatQuantity(IUnit unit, float v) : base(unit)
        {
            m_value = v;
        }


        /// <summary>
        /// Converts this quantity to a new quantity in a new IUnit
        /// </summary>
        /// <param name="toUnit">
        /// The IUnit to express the new quantity in.
        /// </param>
        /// 
        /// <returns>A new quantity in the requested unit</returns>
        ///
        /// <exception cref="NoConversionException">
        /// The requested units are not compatible or the conversion was not
        /// suppported OR had no recognizable context.
        /// </exception>
        public virtual float ConvertTo(IUnit toUnit)
        {
            // The conversion goes through this unit's own catalog. If no converter exists, the
            // failure surfaces as NoConversionException.
            IUnit fromUnit = this.Unit;
            IUnitConverter converter =
                    fromUnit.Catalog.GetConverter(fromUnit, toUnit);
            return converter.Convert(m_value);           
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
        public virtual int CompareTo(FloatQuantity other)
        {
            int compare = 0;

            // Try symbolic comparison first 
            IUnit unitLhs = this.Unit;
            IUnit unitRhs = other.Unit;

            // The unit symbols are compared first. Raw values are compared only when the two units
            // are equivalent.
            if (unitLhs.IsEquivalent(unitRhs))
            {   // exact match - direct comparison of values is valid
                compare = m_value.CompareTo(other.m_value);
            }
            else
            {
                try
                {   // try to take "other" into "this" units
                    // The other value is converted into this object's unit before comparing. For
                    // example, 1 m compared with 100 cm compares 1 with the converted 1.
                    compare = m_value.CompareTo(other.ConvertTo(unitLhs));
                } 
                catch (NoConversionException)
                {   // Conversion doesn't exist, don't know what to do, try one last
                    // action of sorting on no unit/unit only
                    IBaseMeasurement measureLhs = unitLhs.BaseMeasurement;
                    IBaseMeasurement measureRhs = unitRhs.BaseMeasurement;

                    // If neither unit has a base measurement, or both do, the raw values are
                    // compared. When the values tie, the unit symbol decides, so that distinct
                    // units never compare as equal.
                    if ((measureLhs == null && measureRhs == null) ||
                        (measureLhs != null && measureRhs != null))
                    {
                        compare = m_value.CompareTo(other.m_value);
                        if (compare == 0)
                        {
                            compare = unitLhs.Symbol.CompareTo(unitRhs.Symbol);
                        }                       
                    }
                    else    // compare the comparable 
                    {
                        // Quantities with a measured unit sort after unitless ones.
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
        /// Returns a string representation of the quantity. 
        /// </summary>
        /// <remarks>
        /// The string will only be parsable by the IxteVio unit package.
        /// </remarks>
        /// <returns>
        /// a string representation of this quantity
        /// </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(m_value.ToString());
            // Disallow appending dimensionless symbols
            IUnitCatalog catalog = this.Unit.Catalog;
            // The unitless unit adds no symbol, so a dimensionless 5 prints as "5", while metres
            // prints as "5 'm'".
            if (!this.Unit.Equals(catalog.UnitlessUnit)) 
            { 
                sb.Append(" '");
                sb.Append(this.Unit.Symbol);
                sb.Append('\'');
            }
            
            return sb.ToString();
        }


        #region Object method overrides

        /// <summary>
        /// Returns hash code for this quantity.
        /// </summary>
        /// <returns>
        /// a hash code for this quantity.
        /// </returns>
        /// <since>IxteVio 1.1</since>
        public override int GetHashCode()
        {
            // Quantities in different but convertible units can be Equals, and no unit-independent
            // form is available here, so all quantities share one hash value.
            return typeof(FloatQuantity).GetHashCode();
        }


        /// <summary>
        /// Determines if the the specified object is "equivalent" to this quantity.
        /// </summary>
        /// 
        /// <remarks>
        /// An specified object is equivalent to this quantity if the numeric values
        /// are equivalent after being converted to equal units of measure. This
        /// measurements well support the "commutative" property.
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
        /// <since>IxteVio 1.1</since>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {   // Same thing
                return true;
            }

            if (!(obj is FloatQuantity))
            {   // Unsupported
                return false;
            }

            try
            { // compare ourself with other, fail if not equal or exception
                // Equality is a comparison result of zero, so quantities in different but
                // convertible units can be equal.
                return (this.CompareTo((FloatQuantity)obj) == 0);
            }
            catch (Exception)
            { // Yipes, we can't be the same if we can't compare
                return false;
            }
        }


        #endregion Object method overrides
    }
}
