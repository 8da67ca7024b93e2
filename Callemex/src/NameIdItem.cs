namespace Callemex
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    /// <summary>
    /// A simple class to hold a <c>name</c> and <c>ID</c>; useful in dropdowns in the UI.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "This class does not need to override the comparison operators.")]
    public class NameIdItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NameIdItem"/> class.
        /// </summary>
        public NameIdItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NameIdItem"/> class.
        /// </summary>
        /// <param name="name">The item name<see cref="String"/>.</param>
        /// <param name="id">The item ID<see cref="int"/>.</param>
        public NameIdItem(string name, int id)
        {
            this.Name = name;
            this.Id = id;
        }

        /// <summary>
        /// Gets or sets the ID property for this class.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the Name property for this class.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Retrieves a string representation of this instance.
        /// </summary>
        /// <returns>Returns <c>Id, Name</c>.</returns>
        public override string ToString()
        {
            // The invariant culture keeps the ID the same across machine settings; for ID 7 and
            // name Gamma the text is "7, Gamma".
            return this.Id.ToString(CultureInfo.InvariantCulture) + ", " + this.Name;
        }
    }
}
