/*
 * Holds the display settings for numbers (decimal places, leading zeroes, whether to show a sign
 * or symbols) as public fields that callers may change freely. A private copy of the starting
 * values is kept alongside them. Each constructor stores its arguments in that copy and then calls
 * Reset, so the live fields begin equal to it and can later be restored. The nested surrogate
 * writes and reads both sets of fields by name.
 */
namespace FENVITEC.IP.Units
{
    [System.Serializable]
    public class NumericFormat
    {
        #region Serialization

        public class NumericFormatSerializationSurrogate : System.Runtime.Serialization.ISerializationSurrogate
        {
            #region ISerializationSurrogate Members

            /// <summary>
            /// Fills the existing instance in place rather than building a new one, reading both
            /// the starting and the live values.
            /// </summary>
            public object SetObjectData(object obj, System.Runtime.Serialization.SerializationInfo info,
                System.Runtime.Serialization.StreamingContext context,
                System.Runtime.Serialization.ISurrogateSelector selector)
            {
                var format = obj as NumericFormat;

                if (format != null)
                {
                    format.initialDecimalPlaces = info.GetByte("initialDecimalPlaces");
                    format.initialLeadingZeroes = info.GetByte("initialLeadingZeroes");
                    format.initialIncludeSign = info.GetBoolean("initialIncludeSign");
                    format.initialIncludeSymbols = info.GetBoolean("initialIncludeSymbols");

                    format.DecimalPlaces = info.GetByte("DecimalPlaces");
                    format.LeadingZeroes = info.GetByte("LeadingZeroes");
                    format.IncludeSign = info.GetBoolean("IncludeSign");
                    format.IncludeSymbols = info.GetBoolean("IncludeSymbols");
                }

                // When obj is not a NumericFormat, nothing is read from info and a fresh format
                // with 3 decimal places and 1 leading zero is returned.
                return format ?? new NumericFormat(3, 1);
            }

            public void GetObjectData(object obj, System.Runtime.Serialization.SerializationInfo info,
                System.Runtime.Serialization.StreamingContext context)
            {
                var format = obj as NumericFormat;

                // A non-NumericFormat obj adds no entries to info.
                if (format != null)
                {
                    // These key names must match those read in SetObjectData exactly, or the read
                    // there fails for a missing name.
                    info.AddValue("initialDecimalPlaces", format.initialDecimalPlaces);
                    info.AddValue("initialLeadingZeroes", format.initialLeadingZeroes);
                    info.AddValue("initialIncludeSign", format.initialIncludeSign);
                    info.AddValue("initialIncludeSymbols", format.initialIncludeSymbols);

                    info.AddValue("DecimalPlaces", format.DecimalPlaces);
                    info.AddValue("LeadingZeroes", format.LeadingZeroes);
                    info.AddValue("IncludeSign", format.IncludeSign);
                    info.AddValue("IncludeSymbols", format.IncludeSymbols);
                }
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// The values Reset restores; only the constructors and the surrogate set them.
        /// </summary>
        private byte initialDecimalPlaces = 3;
        private byte initialLeadingZeroes = 1;
        private bool initialIncludeSign;
        private bool initialIncludeSymbols = true;
        public byte DecimalPlaces = 3;
        public byte LeadingZeroes = 1;
        public bool IncludeSign;
        public bool IncludeSymbols = true;

        /// <summary>
        /// Sign and symbols keep their field defaults here: no sign, symbols shown.
        /// </summary>
        public NumericFormat(byte decimalPlaces, byte leadingZeroes)
        {
            initialDecimalPlaces = decimalPlaces;
            initialLeadingZeroes = leadingZeroes;
            // Without this call the live fields would keep their initial defaults of 3 and 1
            // instead of the arguments. For example, new NumericFormat(2, 3) gives DecimalPlaces 2
            // and LeadingZeroes 3 only because of this call.
            Reset();
        }

        public NumericFormat(byte decimalPlaces, byte leadingZeroes, bool includeSign)
        {
            initialDecimalPlaces = decimalPlaces;
            initialLeadingZeroes = leadingZeroes;
            initialIncludeSign = includeSign;
            Reset();
        }

        public NumericFormat(byte decimalPlaces, byte leadingZeroes, bool includeSign, bool includeSymbols)
        {
            initialDecimalPlaces = decimalPlaces;
            initialLeadingZeroes = leadingZeroes;
            initialIncludeSign = includeSign;
            initialIncludeSymbols = includeSymbols;
            Reset();
        }

        /// <summary>
        /// Undoes any change made to the public fields, such as a LeadingZeroes override.
        /// </summary>
        public void Reset()
        {
            DecimalPlaces = initialDecimalPlaces;
            LeadingZeroes = initialLeadingZeroes;
            IncludeSign = initialIncludeSign;
            IncludeSymbols = initialIncludeSymbols;
        }
    }
}
