/*
 * Checks that ExtendedUri keeps the password only in an encrypted SecuredHash that decodes back,
 * even on a fresh instance given just the hash. It also checks that CustomPassword with no salt
 * decrypts with its default.
 */
using System.Net;
using Callemex.Security;
using Xunit;

namespace Callemex.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void CredentialPasswordIsKeptEncryptedAndReadBack()
        {
            var uri = new ExtendedUri("http://localhost/data", @"CORP\jdoe", "s3cret!");

            Assert.NotEqual("s3cret!", uri.SecuredHash);
            Assert.Equal("s3cret!", uri.Password);
            Assert.Equal("s3cret!", new ExtendedUri { SecuredHash = uri.SecuredHash }.Password);
            NetworkCredential credential = uri.Credential;
            // The backslash in the user name splits it into the credential's domain and user name.
            Assert.Equal(new[] { "CORP", "jdoe", "s3cret!" }, new[] { credential.Domain, credential.UserName, credential.Password });
            // A hash that cannot be decoded yields an empty password rather than an exception.
            Assert.Equal(string.Empty, new ExtendedUri { SecuredHash = "not a hash" }.Password);
        }

        [Fact]
        public void APasswordGivenOnlyAsItsHashIsReadBackWithTheDefaultSalt()
        {
            var password = new CustomPassword(null, CustomPassword.EncryptPassword("s3cret!"));

            Assert.Equal("s3cret!", password.Password);
            Assert.True(password.IsValid());
        }
    }
}
