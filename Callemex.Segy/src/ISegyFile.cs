namespace Callemex.Segy
{
    using System.Collections.Generic;
    using Callemex.Segy.Geometry;
    using Callemex.Segy.Template;

    /// <summary>
    /// This interface provides the management and storage of seismic files.
    /// </summary>
    public interface ISegyFile
    {
        /// <summary>
        /// File-wide binary header that holds values such as sample format and interval.
        /// </summary>
        BinaryHeader BinaryHeader { get; }
        /// <summary>
        /// Coordinate reference system as text; the format is not enforced here.
        /// </summary>
        string CRS { get; set; }

        /// <summary>
        /// Gets the format of the data.
        /// </summary>
        /// <value>The format of the data.</value>
        SegyDataFormat DataFormat { get; }

        /// <summary>
        /// Gets the 3200 byte text header.
        /// </summary>
        System.Collections.ObjectModel.Collection<string> ExtendedTextHeaders { get; }

        /// <summary>
        /// Gets the first trace header.
        /// </summary>
        /// <value>
        /// The first trace header.
        /// </value>
        TraceHeader FirstTraceHeader { get; }

        /// <summary>
        /// Gets all the traces.
        /// </summary>
        /// <returns>
        /// Returns the SEG-Y traces.
        /// SEG-Y traces.
        /// </returns>
        System.Collections.Generic.ICollection<SegyTrace> GetTraces();

        /// <summary>
        /// Gets all the traces.
        /// </summary>
        /// <param name="count">The number of traces returned.</param>
        /// <returns>
        /// Returns the SEG-Y traces.
        /// SEG-Y traces.
        /// </returns>
        System.Collections.Generic.ICollection<SegyTrace> GetTraces(int count);

        /// <summary>
        /// Gets a range of traces.
        /// </summary>
        /// <param name="startTrace">The inclusive start trace.</param>
        /// <param name="endTrace">The inclusive end trace.</param>
        /// <returns>
        /// Returns the SEG-Y traces between the given start and end indices.
        /// SEG-Y traces.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException"><c>ArgumentOutOfRangeException</c>.</exception>
        System.Collections.Generic.ICollection<SegyTrace> GetTraces(int startTrace, int endTrace);

        /// <summary>
        /// Gets a range of traces.
        /// </summary>
        /// <param name="startTrace">The inclusive start trace.</param>
        /// <param name="endTrace">The inclusive end trace.</param>
        /// <param name="count">The number of traces returned.</param>
        /// <returns>
        /// Returns the SEG-Y traces between the given start and end indices.
        /// SEG-Y traces.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException"><c>ArgumentOutOfRangeException</c>.</exception>
        System.Collections.Generic.ICollection<SegyTrace> GetTraces(int startTrace, int endTrace, int count);

        /// <summary>
        /// Gets the inline traces.
        /// </summary>
        /// <param name="traceOffset">The trace offset.</param>
        /// <returns></returns>
        ICollection<SegyTrace> GetInlineTraces(int traceOffset);

        /// <summary>
        /// Gets the inline trace count.
        /// </summary>
        /// <param name="traceOffset">The trace offset is the start trace</param>
        /// <returns></returns>
        int GetInlineTraceCount(int traceOffset);

        /// <summary>
        /// Gets the decimated trace headers.
        /// </summary>
        /// <param name="count">The number of traces.</param>
        /// <returns>
        /// Returns the SEG-Y trace headers.
        /// The TraceHeaders from the SEG-Y file.
        /// </returns>
        ICollection<TraceHeader> GetDecimatedTraceHeaders(int count);

        /// <summary>
        /// Gets the quick3 D trace headers.
        /// </summary>
        /// <returns>   The quick3 d trace headers.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Start method with Get to be consistent with other Get methods")]
        ICollection<Inline> GetQuick3DTraceHeaders();

        /// <summary>
        /// Gets a range of trace headers.
        /// </summary>
        /// <param name="startTrace">The inclusive start trace.</param>
        /// <param name="endTrace">The inclusive end trace.</param>
        /// <returns>
        /// Returns the SEG-Y trace headers, using the start and end indices.
        /// The TraceHeaders from the SEG-Y file.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException"><c>ArgumentOutOfRangeException</c>.</exception>
        ICollection<TraceHeader> GetRangeOfTraceHeaders(int startTrace, int endTrace);

        /// <summary>
        /// Gets a range of decimated trace headers.
        /// </summary>
        /// <param name="startTrace">The inclusive start trace.</param>
        /// <param name="endTrace">The inclusive end trace.</param>
        /// <returns>
        /// Returns the SEG-Y trace headers, using the start and end indices.
        /// The TraceHeaders from the SEG-Y file.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException"><c>ArgumentOutOfRangeException</c>.</exception>
        ICollection<TraceHeader> GetDecimatedTraceHeaders(int startTrace, int endTrace, int count);

        /// <summary>
        /// Get the Datum in feet of the first z sample in the file.
        /// </summary>
        float Datum { get; set; }

        /// <summary>
        /// Gets the unit of the datum value.
        /// </summary>
        /// <value>The type of the datum.</value>
        DistanceUnit DatumUnit { get; set; }

        /// <summary>
        /// Get the datum velocity in feet per second
        /// </summary>
        float DatumVelocity { get; set; }

        /// <summary>
        /// Gets a value indicating whether the cross referenced file has been changed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the ISegyFile is modified; otherwise, <c>false</c>.
        /// </value>
        bool IsModified { get; }

        /// <summary>
        /// Tracks changes within the file's branch, separate from IsModified.
        /// </summary>
        bool IsBranchModified { get; }

        /// <summary>
        /// Gets a value indicating whether the cross referenced ISegyFile has fixed length traces.
        /// </summary>
        /// <remarks>Only valid for SEG-Y revision 1.0 or higher.</remarks>
        /// <value><c>true</c> if this instance is fixed length traces; otherwise, <c>false</c>.</value>
        /// <remarks>Required Header</remarks>
        bool IsFixedLength { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is validated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is validated; otherwise, <c>false</c>.
        /// </value>
        bool IsValidated { get; set; }

        /// <summary>
        /// Gets the maximum number of samples per trace.
        /// </summary>
        /// <value>The maximum sample count.</value>
        /// <exception cref="System.InvalidOperationException"><c>InvalidOperationException</c>.</exception>
        /// <remarks>Required Header</remarks>
        int MaxSampleCount { get; }

        /// <summary>
        /// Gets the total traces across all files.
        /// </summary>
        /// <value>The trace count.</value>
        int TraceCount { get; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        /// <exception cref="System.ArgumentException"><c>ArgumentException</c>.</exception>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the file path of the SEG-Y navigation input file.
        /// </summary>
        /// <value>The file path.</value>
        string NavigationFilePath { get; set; }

        /// <summary>
        /// Gets the RMS across the entire survey.  This value is valid any time after the file has been attached to a ISegyGeometryFile and validation has occurred.
        /// </summary>
        /// <value>The RMS.</value>
        float RMS { get; }

        /// <summary>
        /// Gets or sets the path to the SEG-Y input file.
        /// </summary>
        /// <value>The name of the SEG-Y file.</value>
        /// <remarks>Required Header</remarks>
        string SegyFilePath { get; set; }

        /// <summary>
        /// Gets the segy file path id.
        /// </summary>
        /// <value>The segy file path id.</value>
        int SegyFilePathId { get; }

        /// <summary>
        /// Gets or sets the template file.
        /// </summary>
        /// <value>The template file.</value>
        SegyTemplate SegyTemplate { get; set; }

        /// <summary>
        /// Gets the z coordinate of the first sample in the z direction.
        /// </summary>
        /// <value>The start z.</value>
        float StartZ { get; }

        /// <summary>
        /// Gets the max start z.
        /// </summary>
        /// <value>The max start z.</value>
        float MaxStartZ { get; }

        /// <summary>
        /// Gets or sets the template file path.
        /// </summary>
        /// <value>The template file path.</value>
        string TemplateFilePath { get; set; }

        /// <summary>
        /// Gets the text header.
        /// </summary>
        /// <value>The text header.</value>
        string TextHeader { get; }

        /// <summary>
        /// Gets the trace headers.
        /// </summary>
        /// <value>The trace headers.</value>
        /// <remarks>Required Header</remarks>
        System.Collections.ObjectModel.Collection<TraceHeader> TraceHeaders { get; }

        /// <summary>
        /// Gets the ZInterval.
        /// </summary>
        /// <value>The ZInterval.</value>
        float ZInterval { get; }

        /// <summary>
        /// True when trace positions are given as latitude and longitude instead of projected XY.
        /// </summary>
        bool IsUsingLatLong { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a NavigationFile should be used to attach InlineXlineOrShotpoint.
        /// </summary>
        /// <value><c>true</c> if use navigation file; otherwise, <c>false</c>.</value>
        bool UseNavigationFile { get; set; }

        /// <summary>
        /// Gets the NavigationFileParsingInformation.
        /// </summary>
        /// <value>The navigation file parsing information.</value>
        Callemex.Segy.SegyNavigationFiles.NavigationFileParsingInformation NavigationFileParsingInformation { get; set; }

        /// <summary>
        /// Line name used to pick matching records out of a shared navigation file.
        /// </summary>
        string NavigationLineName { get; set; }

        /// <summary>
        /// Gets or sets the GatherIndexFile.
        /// </summary>
        /// <value>The gather index file.</value>
        Callemex.Segy.SegyGatherFiles.GatherIndexFile GatherIndexFile { get; set; }
    }
}
