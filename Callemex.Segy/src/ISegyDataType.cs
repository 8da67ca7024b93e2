namespace Callemex.Segy
{
    using Callemex.Segy.Geometry;

    /// <summary>
    /// This interface is for full or binned survey files.
    /// </summary>
    public interface ISegyDataType
    {
        #region Public Methods
        /// <summary>
        /// Appends the file.
        /// </summary>
        /// <param name="segyFile">The file.</param>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        void Add(ISegyFile segyFile);

        /// <summary>
        /// Gets the <see cref="ISegyFile"/> with the specified name.
        /// </summary>
        /// <param name="name">Name of the file.</param>
        /// <returns>Returns the <see cref="ISegyFile"/> specified by the given name, or <c>null</c>,</returns>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        ISegyFile GetFile(string name);

        /// <summary>
        /// Gets the trace file.
        /// </summary>
        /// <param name="masterIndexes">The master indexes.</param>
        /// <returns>The SEG-Y traces whose masterIndexes are specified,  or an empty collection if masterIndexes is <c>null</c>.</returns>
        /// <exception cref="IndexOutOfRangeException"><c>IndexOutOfRangeException</c>.</exception>
        System.Collections.Generic.IEnumerable<SegyTrace> GetTraces(System.Collections.Generic.ICollection<int> masterIndexes);

        /// <summary>
        /// Masters the index has data.
        /// </summary>
        /// <param name="masterIndex">The master index.</param>
        /// <returns><c>true</c> if the file contains data for the specified shotpoint, <c>false</c> otherwise.</returns>
        bool HasTrace(int masterIndex);

        /// <summary>
        /// Removes a cross referenced file.
        /// </summary>
        /// <param name="segyFile">The file to be removed.</param>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        void Remove(ISegyFile segyFile);
        /// <summary>
        /// Differs from IsModified, which covers only this data type's own state; this one tracks
        /// changes within the branch it belongs to.
        /// </summary>
        bool IsBranchModified { get; }

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the person who did the attach.
        /// </summary>
        /// <value>The attached by.</value>
        string AttachedBy { get; set; }

        /// <summary>
        /// Gets the date in which the attach was done.
        /// </summary>
        /// <value>The attached date.</value>
        System.DateTime AttachedDate { get; set; }

        /// <summary>
        /// True when this data type's own state has changed since it was last saved.
        /// </summary>
        bool IsModified { get; }

        /// <summary>
        /// Gets the ISegyFiles associated with the ISegyGeometryFile.
        /// </summary>
        /// <value>The files.</value>
        /// <remarks>Required Header</remarks>
        System.Collections.ObjectModel.ReadOnlyCollection<ISegyFile> Files { get; }

        /// <summary>
        /// Gets the contractor who created the file.
        /// </summary>
        /// <value>The company.</value>
        string Company { get; set; }

        /// <summary>
        /// Gets the source data the file was created from.
        /// </summary>
        /// <value>The data source.</value>
        string DataSource { get; set; }

        /// <summary>
        /// Gets the date in which the file was made.
        /// </summary>
        /// <value>The processed date.</value>
        System.DateTime ProcessedDate { get; set; }

        /// <summary>
        /// Gets any freeform notes the created may have included.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; set; }

        /// <summary>
        /// Gets the type of domain the z direction is in. 
        /// </summary>
        /// <value>The domain.</value>
        ZDomainType Domain { get; set; }

        /// <summary>
        /// Gets the datum of the data..  Use this in conjunction with Datum.
        /// </summary>
        /// <value>The datum.</value>
        float Datum { get; set; }

        /// <summary>
        /// Gets the type of the datum.   Use this in conjunction with Datum.
        /// </summary>
        /// <value>The type of the datum.</value>
        DistanceUnit DatumUnit { get; set; }

        /// <summary>
        /// Gets the datum velocity.   Use this in conjunction with Datum.
        /// </summary>
        /// <value>The datum velocity.</value>
        float DatumVelocity { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is validated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is validated; otherwise, <c>false</c>.
        /// </value>
        bool IsValidated { get; set; }

        /// <summary>
        /// Gets or sets the master index2 geometry file.
        /// </summary>
        /// <value>The master index2 geometry file.</value>
        Callemex.Collections.SerializableDictionary<int, SegyFileNameTraceIndex> MasterIndex2SegyFileNameTraceIndex { get; set; }

        /// <summary>
        /// Gets the maximum number of samples from the cross referenced files.
        /// </summary>
        /// <value>The max samples per trace.</value>
        int MaxSamplesPerTrace { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the program.
        /// </summary>
        /// <value>The program.</value>
        string Program { get; set; }

        /// <summary>
        /// Gets or sets the version id.
        /// </summary>
        /// <value>The version id.</value>
        System.Guid Revision { get; set; }

        /// <summary>
        /// Gets or sets the short description.
        /// </summary>
        /// <value>The short description.</value>
        string ShortDescription { get; set; }

        /// <summary>
        /// Gets or sets the stage.
        /// </summary>
        /// <value>The stage.</value>
        SeismicStage Stage { get; set; }

        /// <summary>
        /// Gets the unit of the vertical direction.
        /// </summary>
        /// <value>The vertical unit.</value>
        VerticalUnit VerticalUnit { get; set; }
        #endregion
        /// <summary>
        /// Set when the data type's geometry must be rebuilt.
        /// </summary>
        bool IsDataTypeGeometryDirty { get; set; }

    }
}
