namespace Callemex
{
    /// <summary>
    /// Author type.
    /// </summary>
    public enum AuthorType
    {
        /// <summary>
        /// Author is same as the logged in user. 
        /// </summary>
        LoggedInAuthor = 0,

        /// <summary>
        /// Visible authors visible.
        /// </summary>
        VisibleAuthors = 1,

        /// <summary>
        /// All authors.
        /// </summary>
        AllAuthors = 2
    }
}
