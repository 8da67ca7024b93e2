/*
 * Checks a lock file shared by sessions. A session opened with an application name logs an author
 * in, which writes an author record and puts that author in the lock header, and logging off
 * clears the header. A second object on the same path reads back what the first one wrote.
 */
using System;
using System.IO;
using System.Linq;
using Callemex.IO;
using Xunit;

namespace Callemex.Tests
{
    public class AuthorLockTests : TempFolder
    {
        [Fact]
        public void LoginKeepsTheAuthorsRecordAndTheExclusiveLockItsHeader()
        {
            var path = Path.Combine(Folder, "project.lck");
            using (var session = new AuthorLock(path, "TestApp"))
            {
                // Locking before any login is expected to throw, so Login must come first.
                Assert.Throws<InvalidOperationException>(() => session.Lock());
                session.Login(7);
                session.Lock();
                Assert.True(session.IsProjectLocked);

                // Opened with the path alone, this reader sees record 0 and the header as the open
                // session wrote them.
                var file = new AuthorLock(path);
                var record = file.ReadAuthorRecord(0);
                Assert.Equal(new object[] { 7, "TestApp", Environment.MachineName }, new object[] { record.AuthorId, record.AppName, record.MachineName });
                Assert.Equal(7, file.ReadLockHeaderRecord().AuthorId);

                session.Logoff();
                Assert.False(session.IsProjectLocked);
                // After Logoff the header holds -1 as its author instead of 7.
                Assert.Equal(-1, file.ReadLockHeaderRecord().AuthorId);
                file.Dispose();
            }
        }

        [WindowsFact]
        public void AnotherSessionSeesTheLoggedInAuthorUntilLogoff()
        {
            var path = Path.Combine(Folder, "project.lck");
            using (var session = new AuthorLock(path, "TestApp"))
            using (var other = new AuthorLock(path, "TestApp"))
            {
                session.Login(7);
                // The other session lists author 7 while the first is logged in, and nobody after
                // the logoff.
                Assert.Equal(new[] { 7 }, other.GetLoggedInAuthors().Select(a => a.Id));

                session.Logoff();
                Assert.Empty(other.GetLoggedInAuthors());
            }
        }
    }
}
