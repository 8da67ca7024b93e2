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
        AllAuthors = 2,

        /// <summary>
        /// The logged in author, who owns the data.
        /// </summary>
        Current = LoggedInAuthor,
        Owner = LoggedInAuthor,

        /// <summary>
        /// The visible authors.
        /// </summary>
        Visible = VisibleAuthors,

        /// <summary>
        /// All authors.
        /// </summary>
        All = AllAuthors,

        /// <summary>
        /// No author filter.
        /// </summary>
        None = -1,

        /// <summary>
        /// The project author.
        /// </summary>
        Project = 3,

        /// <summary>
        /// The company author.
        /// </summary>
        Company = 4,
        /// <summary>
        /// The logged in author and the public author.
        /// </summary>
        CurrentAndPublic = 5,
        /// <summary>
        /// The picks of all authors.
        /// </summary>
        AllPicks = AllAuthors
    }
}
