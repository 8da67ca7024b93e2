namespace Callemex
{
    /// <summary>
    /// Class for a <see cref="double"/> type of value to support fall back if value not set.
    /// <remarks>
    /// If value is not set the value will be retrieved from the specified fall back property.
    /// If use-fallback is false this allows for using the specified value - disabling the fall back.
    /// </remarks>
    /// </summary>
    public class FallbackDouble : FallbackValueProperty<double>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FallbackDouble"/> class.
        /// </summary>
        public FallbackDouble()
        {
        }

        /// <summary>
        /// Gets the initial property.
        /// </summary>
        /// <typeparam name="TClass">The type of class to find fall back property.</typeparam>
        /// <param name="fallbackClass">The fall back class.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The initial property.<see cref="FallbackDouble"/></returns>
        public static FallbackDouble GetInitialProperty<TClass>(TClass fallbackClass, string propertyName) where TClass : class
        {
            // Lookup and linking of the fallback are done in the shared base, keyed by the
            // property name on TClass.
            return GetInitialPropertyBase<TClass, FallbackDouble>(fallbackClass, propertyName);
        }

        /// <summary>
        /// Sets the use fallback.
        /// </summary>
        /// <typeparam name="TClass">The type of class with properties.</typeparam>
        /// <param name="classWithProperties">The class with properties of <see cref="FallbackDouble"/>.</param>
        /// <param name="useFallback">if set to <c>true</c> [use fallback].</param>
        public static void SetUseFallback<TClass>(TClass classWithProperties, bool useFallback) where TClass : class
        {
            // Passes double as the value type argument for the shared base helper.
            SetUseFallbackBase<TClass, FallbackDouble, double>(classWithProperties, useFallback);
        }
    }
}
