namespace Callemex.Segy
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Callemex.Collections;
    using Callemex.Segy.Template;

    /// <summary>
    /// This interface represents the root of the hierarchical file system.  All objects can be reached from the root.
    /// </summary>
    public interface ISegyProject
    {
        #region Public Methods
        /// <summary>
        /// Appends the survey.
        /// </summary>
        /// <param name="segySurvey">The SEG-Y survey.</param>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        void Add(ISegySurvey2D segySurvey);

        /// <summary>
        /// Gets the names of the surveys.
        /// </summary>
        /// <returns>Returns only the collection of Survey Names.</returns>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        Collection<string> SurveyNames { get; }

        /// <summary>
        /// Gets the SEG-Y survey.
        /// </summary>
        /// <param name="surveyId">The survey id.</param>
        /// <returns>Returns the SEG-Y survey.</returns>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        ISegySurvey2D GetSurvey(int surveyId);

        /// <summary>
        /// Used to unload all loaded surveys via the Unload() method.
        /// </summary>
        /// <returns>Returns a collection of all the loaded surveys</returns>
        ReadOnlyCollection<ISegySurvey2D> LoadSurveys();

        /// <summary>
        /// Used to set the path as the root directory for a software instance.
        /// </summary>
        /// <param name="path">The path to initialize as the root directory.</param>
        void Initialize(string path);

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is dirty; otherwise, <c>false</c>.
        /// </value>
        bool IsModified { get; }

        /// <summary>
        /// Removes the survey.
        /// </summary>
        /// <param name="segySurvey">The SEG-Y survey.</param>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        void Remove(ISegySurvey2D segySurvey);

        /// <summary>
        /// Gets the root directory.
        /// </summary>
        /// <value>The name of the root directory.</value>
        string RootDirectoryName { get; }

        /// <summary>
        /// Called when [save].
        /// </summary>
        void Save();

        /// <summary>
        /// Sets the survey permission.
        /// </summary>
        /// <param name="surveyName">Name of the survey.</param>
        /// <param name="account">The account.</param>
        /// <param name="right">The right.</param>
        void SetSurveyPermission(string surveyName, string account, AccessRight right);

        /// <summary>
        /// Removes the survey permission.
        /// </summary>
        /// <param name="surveyName">Name of the survey.</param>
        /// <param name="account">The account.</param>
        void RemoveSurveyPermission(string surveyName, string account);

        /// <summary>
        /// Sets the survey permission.
        /// </summary>
        /// <param name="surveyName">Name of the survey.</param>
        /// <returns></returns>
        ICollection<SegyAccessRule> GetSurveyPermissions(string surveyName);

        /// <summary>
        /// Sets the template permission.
        /// </summary>
        /// <param name="templateName">Name of the template.</param>
        /// <param name="account">The account.</param>
        /// <param name="right">The right.</param>
        void SetTemplatePermission(string templateName, string account, AccessRight right);

        /// <summary>
        /// Removes the template permission.
        /// </summary>
        /// <param name="templateName">Name of the template.</param>
        /// <param name="account">The account.</param>
        void RemoveTemplatePermission(string templateName, string account);

        /// <summary>
        /// Sets the template permission.
        /// </summary>
        /// <param name="templateName">Name of the template.</param>
        /// <returns></returns>
        ICollection<SegyAccessRule> GetTemplatePermissions(string templateName);

        /// <summary>
        /// Sets the survey group permission.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="right">The right.</param>
        void SetSurveyGroupPermission(string account, AccessRight right);

        /// <summary>
        /// Removes the survey group permission.
        /// </summary>
        /// <param name="account">The account.</param>
        void RemoveSurveyGroupPermission(string account);

        /// <summary>
        /// Sets the survey permission.
        /// </summary>
        /// <returns></returns>
        ICollection<SegyAccessRule> GetSurveyGroupPermissions();

        /// <summary>
        /// Sets the template group permission.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="right">The right.</param>
        void SetTemplateGroupPermission(string account, AccessRight right);

        /// <summary>
        /// Removes the template group permission.
        /// </summary>
        /// <param name="account">The account.</param>
        void RemoveTemplateGroupPermission(string account);

        /// <summary>
        /// Sets the template permission.
        /// </summary>
        /// <returns></returns>
        ICollection<SegyAccessRule> GetTemplateGroupPermissions();

        /// <summary>
        /// Sets the project permission.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="right">The right.</param>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        void SetProjectPermission(string account, AccessRight right);

        /// <summary>
        /// Removes the project permission.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        void RemoveProjectPermission(string account);

        /// <summary>
        /// Gets the project permissions.
        /// </summary>
        /// <returns></returns>
        ICollection<SegyAccessRule> GetProjectPermissions();

        /// <summary>
        /// Used to get a collection of templates.
        /// a collection of user templates
        /// </summary>
        /// <param name="userTemplatesOnly">If true, return only the user templates.</param>
        /// <param name="templateType">file data type of the template.</param>
        /// <returns>Returns a read only collection of template files.</returns>
        ReadOnlyCollection<SegyTemplate> GetTemplates(bool userTemplatesOnly, FileDataType templateType);

        /// <summary>
        /// Determines whether the location of this SEG-Y project is initialized.
        /// </summary>
        /// <param name="path">The path to initialize as the root directory.</param>
        /// <returns>Returns a value indicating if the directory specified by the path is initialized</returns>
        bool IsInitialized(string path);
        #endregion
    }
}
