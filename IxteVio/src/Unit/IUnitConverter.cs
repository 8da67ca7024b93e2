using System;

namespace IxteVio.Unit
{
    /// <summary>
    /// Interface that allows clients to convert units of incompatible scale and base.
    /// </summary>
    public interface IUnitConverter
    {
        /// <summary>
        /// The <see cref="IxteVio.Unit.IUnit">unit</see> to convert from.
        /// </summary>
        IUnit FromUnit
        {
            // A converter is bound to one pair of units and to optional null markers fixed when it
            // is created.
            get;
        }

        /// <summary>
        /// The <see cref="IxteVio.Unit.IUnit">unit</see> to convert to.
        /// </summary>
        IUnit ToUnit
        {
            get;
        }

        /// <summary>
        /// Is float null supported through the early binding.
        /// </summary>
        bool FloatNullEnabled
        {
            get;
        }

        /// <summary>
        /// Is double null supported through the early binding.
        /// </summary>
        bool DoubleNullEnabled
        {
            get;
        }

        /// <summary>
        /// The early bound float null value.
        /// </summary>
        float FloatNullValue
        {
            get;
        }

        /// <summary>
        /// The early bound double null value.
        /// </summary>
        double DoubleNullValue
        {
            // When null replacement is enabled, input nulls become these values rather than being
            // scaled.
            get;
        }

        /// <summary>
        /// Converts a floating point number.
        /// </summary>
        /// <param name="floatValue">The input floating point number.</param>
        /// <returns>The converted floating point number.</returns>
        float Convert(float floatValue);

        /// <summary>
        /// Converts a double number.
        /// </summary>
        /// <param name="doubleValue">The input double number.</param>
        /// <returns>The converted double number.</returns>
        double Convert(double doubleValue);

        /// <summary>
        /// Converts an array of floating point numbers.  All input will be modified.
        /// </summary>
        /// <param name="values">The array of input floating point numbers.</param>
        /// <returns>The converted array of floating point numbers.</returns>
        float[] Convert(float[] values);

        /// <summary>
        /// Converts an array of double numbers.  All input will be modified.
        /// </summary>
        /// <param name="values">The array of input double numbers.</param>
        /// <returns>The converted array of double numbers.</returns>
        double[] Convert(double[] values);

        /// <summary>
        ///Converts an array of floating point numbers.
        /// </summary>
        /// <param name="values">The array of input floating point numbers.</param>
        /// <param name="start">The start indes to convert from.</param>
        /// <param name="end">The end index to convert.</param>
        void Convert(float[] values, int start, int end);

        /// <summary>
        /// Converts an array of double numbers.
        /// </summary>
        /// <param name="values">The array of input floating double numbers.</param>
        /// <param name="start">The start indes to convert from.</param>
        /// <param name="end">The end index to convert.</param>
        void Convert(double[] values, int start, int end);
    }
}
