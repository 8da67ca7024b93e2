namespace Callemex.Entities.Files
{
    using System.IO;

    /// <summary>
    /// ContourHeader provides access to the contour surface header.
    /// </summary>
    internal class ContourHeader
    {
        #region Fields
        private char[] _colorBar;
        #endregion Fields

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="ContourHeader" /> class.</summary>
        public ContourHeader()
        {
        }

        #endregion Constructors

        #region Properties

        internal static readonly int MaxPathSize = 260;
        /// <summary>
        /// Eight four-byte fields give 32 bytes, and the 260-char color bar makes 292, but only
        /// while every ColorBar char encodes to one byte.
        /// </summary>
        internal static readonly int ContourHeaderLength = 292;

        /// <summary>Gets or sets the color bar.</summary>
        /// <value>The color bar.</value>
        internal char[] ColorBar
        {
            get
            {
                // The default is 260 '\0' chars, which is what the header writes when no color bar
                // was assigned.
                if (_colorBar == null)
                {
                    _colorBar = new char[MaxPathSize];
                }

                return _colorBar;
            }

            set
            {
                // Any array length is accepted and changes the size written by WriteContourHeader.
                // Setting null makes the next read return a fresh zeroed array.
                _colorBar = value;
            }
        }

        /// <summary>Gets or sets the cookie.</summary>
        /// <value>The cookie.</value>
        internal int Cookie { get; set; }

        /// <summary>Gets or sets the version.</summary>
        /// <value>The version.</value>
        internal int Version { get; set; }

        /// <summary>Gets or sets the color bar data min.</summary>
        /// <value>The color bar data min.</value>
        internal float ColorBarDataMin { get; set; }

        /// <summary>Gets or sets the color bar data max.</summary>
        /// <value>The color bar data max.</value>
        internal float ColorBarDataMax { get; set; }

        /// <summary>Gets or sets the type of the map.</summary>
        /// <value>The type of the map.</value>
        internal int MapType { get; set; }

        /// <summary>Gets or sets the type of the seismic.</summary>
        /// <value>The type of the seismic.</value>
        internal int SeismicType { get; set; }

        /// <summary>Gets or sets the flag.</summary>
        /// <value>The flag.</value>
        internal int Flag { get; set; }

        /// <summary>Gets or sets the visible.</summary>
        /// <value>The visible.</value>
        internal int Visible { get; set; }

        /// <summary>Gets or sets the color bar path.</summary>
        /// <value>The color bar path.</value>
        internal string ColorBarPath { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>Writes an empty contour header followed by the color bar.</summary>
        /// <param name="writer">The binary writer.</param>
        internal void WriteContourHeader(BinaryWriter writer)
        {
            // Every numeric field is written as zero whatever the properties hold, and only
            // ColorBar carries data. Field order and types must stay as listed to keep the layout.
            int emptyInt = 0;
            float emptyFloat = 0f;
            writer.Write(emptyInt); //nCookie, int
            writer.Write(emptyInt); //nVersion, int
            writer.Write(emptyFloat); //fColorBarDataMin, float
            writer.Write(emptyFloat); //fColorBarDataMax, float
            writer.Write(emptyInt); //nMapType, int
            writer.Write(emptyInt); //nSeismicType, int
            writer.Write(emptyInt); //Flag, int
            writer.Write(emptyInt); //Visible, int
            // BinaryWriter.Write(char[]) writes the encoded chars with no length prefix, so
            // readers rely on the fixed array size.
            writer.Write(ColorBar); //lpColorBar, TCHAR[260]
        }

        #endregion Methods
    }
}
