namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// An object to pair an array of scalars with its native IxteVio scalar data type. 
    /// Because .Net's boxing and unboxing precludes the need for this class in C#
    /// it is not directly used by any of the bulk data methods where is's analogue is used in the other
    /// IxteVio language bindings.
    /// </summary>
    public sealed class ScalarData
    {
        /// <summary>
        /// Only the field that matches m_dataType is ever set. The other fields keep their default
        /// of zero and can only be reached through a getter that throws.
        /// </summary>
        private readonly sbyte m_byteValue;
        private readonly short m_shortValue;
        private readonly int m_intValue;
        private readonly float m_floatValue;
        private readonly GalriniaBulkType m_dataType;

        /// <summary>
        /// Each constructor fixes the data type, so one instance holds exactly one scalar kind for
        /// its whole life.
        /// </summary>
        public ScalarData(float aValue)
        {
            m_floatValue = aValue;
            m_dataType = GalriniaBulkType.FLOAT;
        }

        public ScalarData(int aValue)
        {
            m_intValue = aValue;
            m_dataType = GalriniaBulkType.INTEGER;
        }

        public ScalarData(short aValue)
        {
            m_shortValue = aValue;
            m_dataType = GalriniaBulkType.SHORT;
        }

        public ScalarData(sbyte aValue)
        {
            m_byteValue = aValue;
            m_dataType = GalriniaBulkType.BYTE;
        }

        public GalriniaBulkType DataType
        {
            get
            {
                return m_dataType;
            }
        }

        public sbyte ByteValue
        {
            get
            {
                // Reading a value under the wrong type throws BulkException instead of silently
                // returning zero. For example, new ScalarData(5).ByteValue throws.
                if (m_dataType != GalriniaBulkType.BYTE)
                {
                    throw new BulkException("Wrong bulk data type.", "Trying to get value as byte, but the data type is '" + m_dataType + "'.");
                }

                return m_byteValue;
            }
        }

        public short ShortValue
        {
            get
            {
                if (m_dataType != GalriniaBulkType.SHORT)
                {
                    throw new BulkException("Wrong bulk data type.", "Trying to get value as short, but the data type is '" + m_dataType + "'.");
                }

                return m_shortValue;
            }
        }

        public int IntegerValue
        {
            get
            {
                if (m_dataType != GalriniaBulkType.INTEGER)
                {
                    throw new BulkException("Wrong bulk data type.", "Trying to get value as integer, but the data type is '" + m_dataType + "'.");
                }

                return m_intValue;
            }
        }

        public float FloatValue
        {
            get
            {
                if (m_dataType != GalriniaBulkType.FLOAT)
                {
                    throw new BulkException("Wrong bulk data type.", "Trying to get value as float, but the data type is '" + m_dataType + "'.");
                }
                return m_floatValue;
            }
        }
    }
}
