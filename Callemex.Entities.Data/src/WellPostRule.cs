using System;
using Callemex;

namespace Callemex
{
    /// <summary>
    /// A rule in wellpost
    /// </summary>
    public class WellPostRule
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        ///  The identifier.
        /// </value>
        public int Id
        { get; set; }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>
        /// The color.
        /// </value>
        public IndexedColor Color
        { get; set; }

        /// <summary>
        /// Gets or sets the placement.
        /// </summary>
        /// <value>
        /// The placement.
        /// </value>
        public int Placement
        { get; set; }

        /// <summary>
        /// Gets or sets the size of the font.
        /// </summary>
        /// <value>
        /// The size of the font.
        /// </value>
        public double FontSize
        { get; set; }

        /// <summary>
        /// Gets or sets the font style.
        /// </summary>
        /// <value>
        /// The font style.
        /// </value>
        public int FontStyle
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the font.
        /// </summary>
        /// <value>
        /// The name of the font.
        /// </value>
        public string FontName
        { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        { get; set; }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WellPostRule"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public WellPostRule(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Fields are separated by a comma followed by a space, and empty entries are
                // removed, so a blank field shifts every later index.
                string[] array = value.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
                // At least 12 fields are needed; shorter or empty input leaves every property at
                // its default.
                if (array.Length > 11)
                {
                    this.Id = Converter.ToInt32(array[0], 0);
                    // Indexes 1, 5, 6, 8 and 11 are not read.
                    this.Color = new IndexedColor(Converter.ToInt32(array[2], ColorName.Black.GetHashCode()));
                    this.Placement = Converter.ToInt32(array[3]);
                    // The stored size is multiplied by 72 and rounded to 2 places, for example
                    // 0.1389 becomes 10.0.
                    this.FontSize = Math.Round(Converter.ToDouble(array[4], 0d) * 72d, 2);
                    this.FontStyle = Converter.ToInt32(array[7], 0);
                    this.FontName = array[9];
                    this.Name = array[10];
                }
            }
        }
        #endregion Constructors
    }
}
