using Callemex.Excel;
using System;
using System.Collections.ObjectModel;

namespace Callemex.IO
{
    /// <summary>
    /// Tracks which authors hold the lock file; Initialize must run before login or logoff calls,
    /// and Dispose releases the lock.
    /// </summary>
    internal interface IAuthorLock : IDisposable
    {
        /// <summary>
        /// Initialization call that happens after all primarily useful properties have been set.
        /// The lock file path can include file name - if it does not then this method will append
        /// the deafult lock file name.
        /// </summary>
        void Initialize(string lockFilePath, string appName);

        Collection<NameIdItem> GetLoggedInAuthors();
        void Login(int authorId);
        void Logoff();
    }
}
