using System;

namespace IxteVio.Data
{
	/// <summary> Constants related to the data size..
	/// </summary>
	public sealed class DataSizeConstants
	{
        /// <summary>
        /// Int32.MinValue marks a size that has not been set.
        /// </summary>
        public static readonly int UNDEFINED_VALUE = Int32.MinValue;

        public DataSizeConstants()
		{
		}
	}
}
