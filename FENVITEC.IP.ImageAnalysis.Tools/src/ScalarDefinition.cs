using System;
using System.Xml.Serialization;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    /// <summary>
    /// Represents a single scalar in the default plausible units
    /// </summary>
    [Serializable]
    public class ScalarDefinition : FENVITEC.IP.ImageAnalysis.Interfaces.IToolValue 
    {
        /// <summary>
        /// Leaves the scalar unset so XML deserialisation can supply the value and unit before the
        /// first read of Scalar builds it.
        /// </summary>
        public ScalarDefinition() 
        {
            defaultUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Undefined);
        }

        public ScalarDefinition(Unit defaultUnit, double defaultValue)
        {
            // The scalar must exist before EnforceShortLenghtUnits runs, because that method reads
            // its unit.
            this.scalar = new Scalar (defaultUnit, defaultValue);
            EnforceShortLenghtUnits();
            // The default unit is the base unit of the category after any long-to-short length
            // swap, not the unit that was passed in.
            this.defaultUnit = Scalar.Unit.Category.BaseUnit;

        }

        #region IToolValue Members
        // Should be in the default, plausible units
        [XmlIgnore]
        public Scalar Scalar 
        {
            get 
            {
                // Built lazily from the tempValue and tempUnit gathered during deserialisation,
                // with inches when no unit was read.
                if (this.scalar == null) 
                {
                    //Create a temp unit so that the FixupUnits function works correctly
                    this.scalar = new Scalar ((tempUnit != null) ? tempUnit : UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), tempValue);
                    FixupUnits();
                }
                return this.scalar;
            }
            set
            {
                this.scalar = value;
            }
        }


        //Used for serialisation only
        [XmlText] 
        public double Value 
        {
            get 
            {
                return Scalar.Value;
            }
            set
            {
                if (this.scalar == null) 
                {
                    tempValue = value;
                    // Reading Scalar here forces the lazy build so the stored value takes effect
                    // at once.
                    Scalar s = Scalar;
                }
                else 
                {
                    Scalar.Value = value;
                }
            }
        }

        [XmlIgnore]
        public Unit DefaultUnits
        {
            get {return defaultUnit;}
        }

        [XmlIgnore]
        public double ValueInDefaultUnits
        {
            get 
            {
                if (defaultUnit != null)
                    return Scalar.GetValue(defaultUnit);
                else 
                return double.MinValue;
            }
        }

        /// <summary>
        /// Sets or gets the unit of measurement associated with this tool item.
        /// </summary>
        [XmlIgnore]
        public Unit Units
        {
            get 
            {
                return Scalar.Unit;
            }
            set
            {
                Scalar.Unit = value;
            }
        }

        /// <summary>
        /// Mainly here for serialisation
        /// </summary>
        [XmlAttribute("Units")]
        public FENVITEC.IP.Units.UnitCatalogue.UnitTypes UnitType
        {
            get
            {
                return Scalar.Unit.Type;
            }
            set
            {
                // Before the scalar exists the unit is only remembered, so the Value and Units
                // attributes can arrive in either order.
                if (this.scalar == null) 
                {
                    tempUnit = UnitCatalogue.GetUnit(value);
                }
                else 
                {
                    this.scalar.Unit = UnitCatalogue.GetUnit(value);
                    FixupUnits();
                }
            }
        }
        #endregion

        /// <summary>
        /// Ensures that the default and current units are set correctly.
        /// 
        /// This happens because the default unit is only ever stored as a <see cref="UnitCatalogue.UnitTypes"/> tempUnit, and Inches is used by default.
        /// 
        /// </summary>
        private void FixupUnits()
        {
            // Any unit outside the short-length category is passed on to the long-to-short
            // mapping, which changes only long lengths.
            if (this.Scalar.Unit.Category != UnitCatalogue.GetCategory (typeof (ShortLengthCategory)))
            {
                EnforceShortLenghtUnits();
            }

            // An Undefined default, as left by the parameterless constructor, is replaced by the
            // base unit of the current category.
            if (defaultUnit.Type == UnitCatalogue.UnitTypes.Undefined)
                defaultUnit = Scalar.Unit.Category.BaseUnit;
        }

        private void EnforceShortLenghtUnits()
        {
            if (this.Scalar.Unit.Category is LengthCategory)
            {
                // Maps a long-length unit to the short-length unit of the same type.
                this.Scalar.Unit = UnitCatalogue.GetCategory (typeof (ShortLengthCategory)).GetUnit(this.scalar.Unit.Type);
            }
        }
        #region Internal members

        private Scalar scalar = null;
        private double tempValue;
        private Unit defaultUnit;
        private Unit tempUnit;
        #endregion
    }
}
