namespace Callemex
{
    /// <summary>
    /// A property that falls back to another property's value when its own is not set.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public interface IFallbackReferenceProperty<T> where T : class
    {
        /// <summary>
        /// Gets or sets the fall back property.
        /// </summary>
        FallbackReferenceProperty<T> Fallback { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use the fall back.
        /// </summary>
        bool UseFallback { get; set; }
    }
}
