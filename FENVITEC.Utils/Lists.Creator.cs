namespace FENVITEC.Utils.Lists
{
    /// <summary>Lists in place of the older modules' fixed arrays.</summary>
    public static class BasedListCreator
    {
        /// <summary>A list of highIndex - lowIndex + 1 default items, numbered from 1 (the lowIndex the modules use).</summary>
        public static BasedList<T> CreateFixedArrayReplacement<T>(int lowIndex, int highIndex)
        {
            return new BasedList<T>(new T[highIndex - lowIndex + 1]);
        }
    }
}
