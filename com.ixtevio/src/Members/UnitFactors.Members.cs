// Operations of UnitFactors: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class UnitFactors
    {
        public virtual unsafe string fromAcronym
        {
            // Paired with targetAcronym: the acronyms of the two units these factors relate.
            get { return Module1.galrinia_UnitFactors_get_fromAcronym(unmanaged()); }
            set { Module1.galrinia_UnitFactors_set_fromAcronym(unmanaged(), value); }
        }

        public virtual unsafe string targetAcronym
        {
            get { return Module1.galrinia_UnitFactors_get_targetAcronym(unmanaged()); }
            set { Module1.galrinia_UnitFactors_set_targetAcronym(unmanaged(), value); }
        }

        /// <summary>
        /// Four doubles, A to D, are stored natively next to the two acronyms. How they combine to
        /// convert a value is decided by the native code that reads them, not here.
        /// </summary>
        public virtual unsafe double ConversionFactorA
        {
            get { return Module1.galrinia_UnitFactors_get_ConversionFactorA(unmanaged()); }
            set { Module1.galrinia_UnitFactors_set_ConversionFactorA(unmanaged(), value); }
        }

        /// <summary>
        /// Read and written straight through to the native field, like ConversionFactorA.
        /// </summary>
        public virtual unsafe double ConversionFactorB
        {
            get { return Module1.galrinia_UnitFactors_get_ConversionFactorB(unmanaged()); }
            set { Module1.galrinia_UnitFactors_set_ConversionFactorB(unmanaged(), value); }
        }

        /// <summary>
        /// Read and written straight through to the native field, like ConversionFactorA.
        /// </summary>
        public virtual unsafe double ConversionFactorC
        {
            get { return Module1.galrinia_UnitFactors_get_ConversionFactorC(unmanaged()); }
            set { Module1.galrinia_UnitFactors_set_ConversionFactorC(unmanaged(), value); }
        }

        /// <summary>
        /// Read and written straight through to the native field, like ConversionFactorA.
        /// </summary>
        public virtual unsafe double ConversionFactorD
        {
            get { return Module1.galrinia_UnitFactors_get_ConversionFactorD(unmanaged()); }
            set { Module1.galrinia_UnitFactors_set_ConversionFactorD(unmanaged(), value); }
        }

        private unsafe void Cleanup()
        {
            // Deletes only while a pointer is held and then clears the field, so a second call
            // does nothing.
            if (_unmanaged != null)
            {
                Module1.delete(_unmanaged);
                _unmanaged = null;
            }
        }

        public unsafe UnitFactors(galrinia_UnitFactors* native)
        {
            // Stores the given pointer unchanged.
            _unmanaged = (galrinia_UnitFactors*)native;
        }

        /// <summary>
        /// Sets no native pointer in this part of the class.
        /// </summary>
        public UnitFactors()
        {
        }
    }
}
