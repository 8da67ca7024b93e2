/*
 * Checks that DataProtector keeps protection on when the profile's Tokens folder holds a token it
 * cannot verify: Init refuses a caller, and a protection session can be begun but not nested, and
 * cannot be queried after it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using Xunit;

namespace FENVITEC.IP.Database.FileBased.Protection.Tests
{
    public class DataProtectorTests : IDisposable
    {
        /// <summary>
        /// A new folder under the temp path for each test instance; Dispose deletes it with
        /// everything the test and the protector wrote under it.
        /// </summary>
        private readonly string profile = Path.Combine(Path.GetTempPath(), "protection-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(profile, true);
        }

        [Fact]
        public void WithoutAValidTokenTheDatabaseStaysProtectedAndInitRefusesUnlistedCallers()
        {
            // A well-formed token for any machine, never expiring, with a signature nobody made.
            string tokens = Path.Combine(profile, "Tokens");
            Directory.CreateDirectory(tokens);
            var text = Encoding.UTF8.GetBytes("LinkToSystemId=false\nCreationDate=2000-01-01T00:00:00\nLimitedLife=false\n");
            // The token file is the three settings lines with 128 zero bytes appended after them.
            File.WriteAllBytes(Path.Combine(tokens, "site.token"), text.Concat(new byte[128]).ToArray());

            using (var protector = new DataProtector(profile))
            {
                Assert.Throws<SecurityException>(() => protector.Init(7, "IP.auth"));
                Assert.False(protector.IsProtectionDisabled());
                protector.BeginProtectionSession();
                Assert.True(protector.IsSessionProtected());
                // A second Begin while a session is open throws, so sessions do not nest.
                Assert.Throws<SecurityException>(() => protector.BeginProtectionSession());
                protector.EndProtectionSession();
                // After End, the session state can no longer be queried: the call throws instead
                // of returning false.
                Assert.Throws<SecurityException>(() => protector.IsSessionProtected());
            }
        }
    }
}
