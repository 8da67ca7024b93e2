using System;
using System.Runtime.Serialization;

namespace IxteVio.Unit
{
    /// <summary>
    /// Base of the quantities: the unit their values are expressed in.
    /// </summary>
    public abstract class AbstractQuantity
    {
        private readonly IUnit m_unit;

        protected AbstractQuantity(IUnit unit)
        {
            m_unit = unit;
        }

        /// <summary>
        /// The unit this quantity is expressed in.
        /// </summary>
        public virtual IUnit Unit
        {
            get { return m_unit; }
        }
    }

    /// <summary>
    /// A physical quantity expressed as a scalar double value in a unit.
    /// A DoubleQuantity is an immutable object.
    /// </summary>
    public class DoubleQuantity : AbstractQuantity
    {
        private readonly double m_value;

        public DoubleQuantity(IUnit unit, double v) : base(unit)
        {
            m_value = v;
        }

        public virtual double Value
        {
            get { return m_value; }
        }

        /// <summary>
        /// The value expressed in toUnit, through this unit's catalog.
        /// </summary>
        /// <exception cref="NoConversionException">the units are not compatible</exception>
        public virtual double ConvertTo(IUnit toUnit)
        {
            IUnit fromUnit = this.Unit;
            return fromUnit.Catalog.GetConverter(fromUnit, toUnit).Convert(m_value);
        }
    }

    /// <summary>
    /// Thrown when a value can't be converted between two units: they measure different
    /// things or belong to catalogs that share no conversion.
    /// </summary>
    [Serializable]
    public class NoConversionException : GalriniaException
    {
        public NoConversionException(string description, string details)
            : base(description, details)
        {
        }

        protected NoConversionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
