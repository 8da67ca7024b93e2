namespace Callemex.Segy
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// interface provides the basic information of all objects
    /// </summary>
    public interface ISegyObject
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        /// <remarks>Required Property</remarks>
        string Name { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is dirty; otherwise, <c>false</c>.
        /// </value>
        bool IsModified { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is branch modified.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is branch modified; otherwise, <c>false</c>.
        /// </value>
        bool IsBranchModified { get; }
        #endregion
    }

    /// <summary>
    /// Provides basic Survey, Line, and Template container relationship
    /// </summary>
    public interface ISegyObject<T> : ISegyObject
    {
        #region Public Properties
        /// <summary>
        /// Gets the child objects in the container.
        /// </summary>
        /// <value>The child objects.</value>
        ObservableCollection<T> Children { get; }
        #endregion
    }
}
