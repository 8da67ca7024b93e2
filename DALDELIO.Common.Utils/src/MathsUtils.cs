namespace DALDELIO.Common.Utils
{
    /// <summary>Small numeric helpers.</summary>
    public static class MathsUtils
    {
        /// <summary>The value, held within min and max.</summary>
        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }
}
