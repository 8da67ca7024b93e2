namespace Callemex.Segy
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// This interface represents a seismic line.  A seismic line can be a binned survey, finial migrated survey,
    /// or pre-migrated survey.
    /// </summary>
    public interface ISegyLine
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the acquisition parameters.
        /// </summary>
        /// <value>The acquisition parameters.</value>
        LineAcquisitionParameters AcquisitionParameters { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is version modified.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is version modified; otherwise, <c>false</c>.
        /// </value>
        bool IsBranchModified { get; }
        /// <summary>
        /// Covers only changes to this line itself, not its branch.
        /// </summary>
        bool IsModified { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is validated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is validated; otherwise, <c>false</c>.
        /// </value>
        bool IsValidated { get; set; }

        /// <summary>
        /// Gets or sets the legal parameters.
        /// </summary>
        /// <value>The legal parameters.</value>
        LineLegalParameters LegalParameters { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        /// <exception cref="System.ArgumentException"><c>ArgumentException</c>.</exception>
        /// <remarks>Required property</remarks>
        string Name { get; set; }

        /// <summary>
        /// Path of the navigation file used when UseNavigationFile is true.
        /// </summary>
        string NavigationFilePath { get; set; }

        /// <summary>
        /// Gets or sets the NavigationLineName
        /// </summary>
        /// <value>The NavigationLineName.</value>
        string NavigationLineName { get; set; }

        /// <summary>
        /// Gets or sets the survey parameters.
        /// </summary>
        /// <value>The survey parameters.</value>
        LineSurveyParameters SurveyParameters { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use navigation file].
        /// </summary>
        /// <value><c>true</c> if [use navigation file]; otherwise, <c>false</c>.</value>
        bool UseNavigationFile { get; set; }

        /// <summary>
        /// Gets the seismic files associated with the version.
        /// </summary>
        /// <value>The ISegyGeometryFiles.</value>
        ReadOnlyCollection<ISegyVersion> Versions { get; }

        #endregion

        #region Public Methods
        /// <summary>
        /// Appends the version.
        /// </summary>
        /// <param name="segyVersion">The SEG-Y version.</param>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        void Add(ISegyVersion segyVersion);

        /// <summary>
        /// Gets the SEG-Y version.
        /// </summary>
        /// <param name="versionId">The version id.</param>
        /// <returns>Returns the SEG-Y version.</returns>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        ISegyVersion GetVersion(int versionId);

        /// <summary>
        /// Removes the version.
        /// </summary>
        /// <param name="segyVersion">The SEG-Y version.</param>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        void Remove(ISegyVersion segyVersion);
        #endregion
    }
}
