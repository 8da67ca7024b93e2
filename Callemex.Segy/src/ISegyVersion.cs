namespace Callemex.Segy
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Callemex.Segy.Geometry;

    /// <summary>
    /// This interface represents a seismic version.  A seismic version is a collection of
    /// ISegyGeometryFile objects that represent a finial migrated survey.
    /// </summary>
    public interface ISegyVersion
    {
        #region Public Methods
        /// <summary>
        /// Appends the geometry file.
        /// </summary>
        /// <param name="segyDataType">The SEG-Y geometry file.</param>
        /// <exception cref="System.ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        /// <exception cref="System.ArgumentException"><c>ArgumentException</c>.</exception>
        void Add(ISegyDataType segyDataType);
        /// <summary>
        /// Adds one annotation point to the version's geometry. MasterIndex2VersionAnnotation
        /// requires contiguous MasterIndex values and located end shotpoints.
        /// </summary>
        void Add(VersionAnnotation geometryPoint);

        /// <summary>
        /// Gets the geometry file.
        /// </summary>
        /// <param name="dataTypeId">The geometry file id.</param>
        /// <returns>Returns the SEG-Y geometry file.</returns>
        /// <exception cref="System.ArgumentException"><c>ArgumentException</c>.</exception>
        /// <exception cref="System.ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        ISegyDataType GetDataType(int dataTypeId);

        /// <summary>
        /// Data types attached to this version, in a read-only view.
        /// </summary>
        ReadOnlyCollection<ISegyDataType> DataTypes { get; }
        /// <summary>
        /// Coordinate reference system for the version's XY values.
        /// </summary>
        string CRS { get; set; }

        /// <summary>
        /// Gets the datum of the data.
        /// </summary>
        /// <value>The datum.</value>
        /// <remarks>Required Header</remarks>
        float Datum { get; set; }

        /// <summary>
        /// Gets the type of the datum.
        /// </summary>
        /// <value>The type of the datum.</value>
        /// <remarks>Required Header</remarks>
        DistanceUnit DatumUnit { get; set; }

        /// <summary>
        /// Gets the datum velocity in feet per second
        /// </summary>
        /// <value>The datum velocity.</value>
        float DatumVelocity { get; set; }

        /// <summary>
        /// Unit in which LineLength and ThinningAlgorithmTolerance are expressed.
        /// </summary>
        DistanceUnit DistanceUnit { get; set; }

        /// <summary>
        /// Gets the Shotpoint MapPoints that was computed.
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.IList<SeismicLine2DGeometry> GetSeismicLine2DGeometries();

        /// <summary>
        /// Shot and trace segments worked out from the version's annotations.
        /// </summary>
        System.Collections.Generic.IList<ShotTraceSegment> GetShotTraceSegments();

        /// <summary>
        /// Gets the Shotpoint MapPoints that was input into the thinning algorithm.
        /// </summary>
        /// <param name="segyDataType">Type of the segy data.</param>
        /// <returns></returns>
        Collection<VersionAnnotation>[] GetGeometryArray(ISegyDataType segyDataType);

        /// <summary>
        /// Gets a value indicating whether this instance is version dirty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is version dirty; otherwise, <c>false</c>.
        /// </value>
        bool IsModified { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is version modified.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is version modified; otherwise, <c>false</c>.
        /// </value>
        bool IsBranchModified { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is validated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is validated; otherwise, <c>false</c>.
        /// </value>
        bool IsValidated { get; set; }

        /// <summary>
        /// Gets or sets the label name.
        /// </summary>
        /// <value>The label name.</value>
        string LabelName { get; set; }

        /// <summary>
        /// Gets the seismic line 2D length in the value speficfied by the DistanceUnit.
        /// </summary>
        /// <value>The length of the line.</value>
        float LineLength { get; set; }

        /// <summary>
        /// Gets or sets the master index2 geometry point.
        /// </summary>
        /// <value>The master index2 geometry point.</value>
        ReadOnlyCollection<VersionAnnotation> MasterIndex2VersionAnnotation { get; set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        /// <exception cref="System.ArgumentException"><c>ArgumentException</c>.</exception>
        /// <remarks>Required property</remarks>
        string Name { get; set; }

        /// <summary>
        /// Removes the geometry file.
        /// </summary>
        /// <param name="segyDataType">The SEG-Y geometry file.</param>
        /// <exception cref="System.ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        void Remove(ISegyDataType segyDataType);

        /// <summary>
        /// Automatically validates all the child objects is aware of.
        /// </summary>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        void Validate();

        /// <summary>
        /// Gets or sets the version id.
        /// </summary>
        /// <value>The version id.</value>
        System.Guid Revision { get; set; }

        /// <summary>
        /// Gets or sets the thinning algorithm tolerance.  In feet/meters.  Default is 2 meters/6 feet
        /// </summary>
        /// <value>The thinning algorithm tolerance.</value>
        /// <exception cref="System.ArgumentException"><c>ArgumentException</c>.</exception>
        float ThinningAlgorithmTolerance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is version geometry dirty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is version geometry dirty; otherwise, <c>false</c>.
        /// </value>
        bool IsVersionGeometryDirty { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is has been attached.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is has been attached; otherwise, <c>false</c>.
        /// </value>
        bool HasBeenAttached { get; set; }

        #endregion
    }
}
