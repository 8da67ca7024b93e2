using System.Xml.Serialization;

namespace Callemex.Segy.Geometry
{
    /// <summary>
    /// File Name Trace Index
    /// </summary>
    public class SegyFileNameTraceIndex
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SegyFileNameTraceIndex"/> class.
        /// </summary>
        public SegyFileNameTraceIndex()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SegyFileNameTraceIndex"/> class.
        /// </summary>
        /// <param name="segyFile">The segy file.</param>
        public SegyFileNameTraceIndex(ISegyFile segyFile)
        {
            // Path and id are filled only for the concrete SegyFile type; any other ISegyFile
            // leaves them null and 0.
            var sf = segyFile as SegyFile;
            if (sf != null)
            {
                FileName = sf.SegyFilePath;

                FileId = sf.SegyFilePathId;
            }
        }

        /// <summary>
        /// Gets or sets the trace index.
        /// </summary>
        /// <value>
        /// The trace index.
        /// </value>
        [XmlElement( ElementName = "ti" )]
        public int TraceIndex { get; set; }


           /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        [XmlIgnore]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the file id.
        /// </summary>
        /// <value>
        /// The file id.
        /// </value>
        [XmlElement( ElementName = "fi" )]
        public int FileId { get; set; }
    }
}
