namespace Callemex
{
    /// <summary>
    /// A simple mutable pair of two values.
    /// </summary>
    /// <typeparam name="T1">Type of the first item.</typeparam>
    /// <typeparam name="T2">Type of the second item.</typeparam>
    public class Pair<T1, T2>
    {
        public Pair()
        {
        }

        public Pair(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }

        /// <summary>
        /// Get or set the first item.
        /// </summary>
        public T1 Item1 { get; set; }

        /// <summary>
        /// Get or set the second item.
        /// </summary>
        public T2 Item2 { get; set; }
    }
}
