/*
 * Wraps the secur32 GetUserNameEx call to read the current user's name in several formats. Each
 * helper passes a 260-character StringBuilder and its capacity and asks for one
 * ExtendedNameFormat. It returns the buffer text, or an empty string when the call reports
 * failure.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Callemex.Entities
{
    [ExcludeFromCodeCoverage]
    class SafeNativeMethods
    {
        /// <summary>
        /// see http://msdn.microsoft.com/en-us/library/ms724435.aspx for the enum descriptions
        /// Extended from http://www.pinvoke.net/default.aspx/secur32.GetUserNameEx
        /// </summary>
        public enum ExtendedNameFormat
        {
            NameUnknown = 0,          // unknown name type
            NameFullyQualifiedDN = 1, // CN=Joe User,CN=Users,DC=Engr,DC=MyCo,DC=Com
            NameSamCompatible = 2,    // User name only
            NameDisplay = 3,          // Joe User 
            NameUniqueId = 6,         // String-ized GUID as returned by IIDFromString().
            NameCanonical = 7,        // engr.myco.com/Users/Joe User
            NameUserPrincipal = 8,
            NameCanonical2 = 9,       // engr.myco.com/Users
            NameServicePrincipal = 10,
            NameDnsDomain = 12        // Engr1
        }
    
        /// <summary>
        /// Wraps the GetUserNameEx windows api method.
        /// </summary>
        /// <seealso cref="http://msdn.microsoft.com/en-us/library/aa379270(VS.85).aspx"/>
        [DllImport("secur32.dll", CharSet = CharSet.Auto, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern Boolean GetUserNameEx(
            ExtendedNameFormat nameFormat,
            System.Text.StringBuilder userName,
            ref uint userNameSize
        );

        /// <summary>
        /// Returns the user's Display Name.                                     
        /// </summary>
        /// <returns>Display Name</returns>
        internal static string UserDisplayName()
        {
            // A name that does not fit this buffer makes the call return false, which the helper
            // reports as an empty string.
            System.Text.StringBuilder userName = new System.Text.StringBuilder(260);
            // len goes in as the buffer capacity in characters and is passed by ref so the call
            // can update it; the helper reads the text from the builder and does not use the
            // updated len.
            uint len = Convert.ToUInt32(userName.Capacity);
            // An empty result can mean either failure or an empty name; the caller cannot tell
            // which.
            if (!GetUserNameEx(ExtendedNameFormat.NameDisplay, userName, ref len))
                return "";
            return userName.ToString();
        }
        internal static string UsernameWithDomain()
        {
            System.Text.StringBuilder userName = new System.Text.StringBuilder(260);
            uint len = Convert.ToUInt32(userName.Capacity);
            // Requests the NameDnsDomain format; the returned text is whatever form the system
            // gives for that format.
            if (!GetUserNameEx(ExtendedNameFormat.NameDnsDomain, userName, ref len))
                return "";
            return userName.ToString();
        }
        internal static string UsernamePrincipal()
        {
            System.Text.StringBuilder userName = new System.Text.StringBuilder(260);
            uint len = Convert.ToUInt32(userName.Capacity);
            if (!GetUserNameEx(ExtendedNameFormat.NameUserPrincipal, userName, ref len))
                return "";
            return userName.ToString();
        }
        internal static string UsernameGuid()
        {
            System.Text.StringBuilder userName = new System.Text.StringBuilder(260);
            uint len = Convert.ToUInt32(userName.Capacity);
            if (!GetUserNameEx(ExtendedNameFormat.NameUniqueId, userName, ref len))
                return "";
            return userName.ToString();
        }
    }
}
