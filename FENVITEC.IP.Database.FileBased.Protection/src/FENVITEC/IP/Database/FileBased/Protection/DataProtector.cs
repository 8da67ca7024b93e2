/*
 * Gates a data-protection facility behind RSA-signed files and signed unlock tokens. The
 * constructor finds the install root, creates a native protector object, derives machine IDs from
 * WMI serials and MAC addresses, and loads signed token files from a shared and an optional
 * per-user Tokens folder. Init checks the call stack against a signed list of required and banned
 * assemblies when caller authentication is on, then passes the init vector to the native object. A
 * protection session records, once at its start, whether protection is off, either because the
 * native side reports no support or because a loaded token is still valid. Dispose hands the
 * native object back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace FENVITEC.IP.Database.FileBased.Protection
{
   public class DataProtector : IDisposable
   {
      /// <summary>
      /// Size in bytes of every RSA signature, whether read from a .sgn file or from the tail of a
      /// token file; 128 bytes is the signature length for a 1024-bit RSA key.
      /// </summary>
      private static int signedHashSize = 128;
      private const string signatureExtension = ".sgn";
      private const string tokenSearchSpec = "*.token";
      private const string invalidExtension = ".invalid";
      private const string tokenDirName = "Tokens";
      private const sbyte alternativeCallerSeparator = 63;
      /// <summary>
      /// Lowercased install directory; paths from the authentication list and caller specs are
      /// resolved against it.
      /// </summary>
      private string rootDir;
      /// <summary>
      /// Shared token folder, always the Tokens subfolder of rootDir.
      /// </summary>
      private string tokenDir;
      /// <summary>
      /// Per-user token folder; stays null when no profile path is given, and LoadTokens(string)
      /// then skips it.
      /// </summary>
      private string userTokenDir;
      /// <summary>
      /// The only constructor sets this to true, so Init always authenticates callers.
      /// </summary>
      private bool shouldAuthenticateCallers;
      /// <summary>
      /// Native object built in InitInstance from a 12-byte allocation; it is null if that
      /// allocation returned null or after ReleaseProtector.
      /// </summary>
      private unsafe Protector* protector;
      /// <summary>
      /// CSP key blob imported into a fresh RSA provider for every signature check.
      /// </summary>
      private byte[] publicKey;
      /// <summary>
      /// One 40-character uppercase hex SHA-1 value per Ethernet or Wi-Fi adapter; it stays empty
      /// if the WMI lookup fails, and then every system-linked token is rejected.
      /// </summary>
      private List<string> systemIds;
      /// <summary>
      /// Holds only tokens that passed the signature check and IsTokenValid at load time;
      /// IsProtectionDisabled checks them again because a limited-life token can expire later.
      /// </summary>
      private List<Token> tokens;
      /// <summary>
      /// Snapshot taken by BeginProtectionSession; IsSessionProtected reads it only while
      /// isSessionActive is true.
      /// </summary>
      private bool isSessionProtectionEnabled;
      private bool isSessionActive;

      /// <summary>
      /// A null or empty profile path means only the shared Tokens folder is scanned.
      /// </summary>
      public DataProtector(string userProfilePath)
      {
         this.InitInstance(userProfilePath, true, true);
      }

      /// <summary>
      /// Safe to call repeatedly: the null check and the reset to null mean the native object is
      /// handed to Module1.ir and Module1.delete at most once.
      /// </summary>
      private unsafe void ReleaseProtector()
      {
         Protector* protectorPtr = this.protector;
         if (protectorPtr == null)
            return;
         Module1.ir(protectorPtr);
         // Passes the same 12-byte size that InitInstance gave Module1.@new.
         Module1.delete((void*) protectorPtr, 12UL);
         this.protector = (Protector*) null;
      }

      /// <summary>
      /// If AuthenticateCallers throws a SecurityException, Module1.it is never reached and the
      /// native object never receives the init vector.
      /// </summary>
      public unsafe void Init(int initVector, string authenticationFileName)
      {
         if (this.shouldAuthenticateCallers)
            this.AuthenticateCallers(authenticationFileName);
         Module1.it(this.protector, initVector);
         // Keeps this object reachable until the native call has returned, because the call only
         // holds the raw pointer; the other KeepAlive calls serve the same purpose.
         GC.KeepAlive((object) this);
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool SupportsProtection()
      {
         bool flag = Module1.iv(this.protector);
         GC.KeepAlive((object) this);
         return flag;
      }

      /// <summary>
      /// Sessions do not nest: a second Begin without an End throws.
      /// </summary>
      public void BeginProtectionSession()
      {
         if (this.isSessionActive)
            throw new SecurityException("Cannot begin a session when there is already an active session");
         this.isSessionActive = true;
         // Evaluated once here, so a token that expires during the session does not change what
         // IsSessionProtected reports until the next session begins.
         this.isSessionProtectionEnabled = !this.IsProtectionDisabled();
      }

      public void EndProtectionSession()
      {
         if (!this.isSessionActive)
            throw new SecurityException("Cannot end a session when there is no active session");
         this.isSessionActive = false;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public bool IsSessionProtected()
      {
         if (!this.isSessionActive)
            throw new SecurityException("No active session");
         return this.isSessionProtectionEnabled;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsProtectionDisabled()
      {
         bool supportsProtection = Module1.iv(this.protector);
         GC.KeepAlive((object) this);
         if (!supportsProtection)
            return true;
         foreach (Token token in this.tokens)
         {
            if (this.IsTokenValid(token))
            {
               GC.KeepAlive((object) this);
               return true;
            }
         }
         return false;
      }

      private unsafe void InitInstance(
        string userProfilePath,
        [MarshalAs(UnmanagedType.U1)] bool authenticate,
        [MarshalAs(UnmanagedType.U1)] bool loadTokens)
      {
         this.shouldAuthenticateCallers = authenticate;
         this.isSessionActive = false;
         // Must run first, because LoadTokens and AuthenticateCallers rely on rootDir and
         // tokenDir.
         this.GetRootDir();
         if (!string.IsNullOrEmpty(userProfilePath))
            this.userTokenDir = Path.Combine(userProfilePath, "Tokens");
         // The flag pattern ensures that if Module1.iq throws, the raw 12-byte block goes to
         // Module1.delete. Once the assignment has succeeded, the finally block leaves the block
         // alone.
         Protector* protectorPtr = (Protector*) Module1.@new(12UL);
         bool flag = false;
         try
         {
            this.protector = protectorPtr == null ? (Protector*) null : Module1.iq(protectorPtr);
            flag = true;
         }
         finally
         {
            if (!flag)
               Module1.delete((void*) protectorPtr, 12UL);
         }
         // Runs before LoadTokens because IsTokenValid checks system-linked tokens against
         // systemIds.
         this.GetSystemIds();
         this.publicKey = new byte[148]; // placeholder for the RSA public key blob
         // Created even when loadTokens is false, so IsProtectionDisabled can enumerate an empty
         // list.
         this.tokens = new List<Token>();
         if (!loadTokens)
            return;
         this.LoadTokens();
      }

      /// <summary>
      /// Every '+' entry must match at least one assembly on the current call stack whose .sgn
      /// signature verifies, or a SecurityException is thrown. Any assembly on the stack whose file
      /// name equals a '-' entry, ignoring case, also causes a throw. Example: "+a.dll?b.dll" is
      /// satisfied if either rootDir\a.dll or rootDir\b.dll is a caller.
      /// </summary>
      private void AuthenticateCallers(string authenticationFileName)
      {
         List<string> mandatoryNames = new List<string>();
         List<string> blacklistedNames = new List<string>();
         this.LoadAuthenticationList(authenticationFileName, mandatoryNames, blacklistedNames);
         List<string> callingAssemblyPaths = this.GetCallingAssemblyPaths();
         foreach (string callerSpec in mandatoryNames)
         {
            List<string> source = new List<string>();
            // '?' separates alternatives; blank pieces are dropped, so "a.dll?" yields only a.dll.
            if (callerSpec.IndexOf('?') >= 0)
            {
               foreach (string path1 in callerSpec.Split('?'))
               {
                  if (!string.IsNullOrWhiteSpace(path1))
                     source.Add(Path.Combine(this.rootDir, path1));
               }
            }
            else
               source.Add(Path.Combine(this.rootDir, callerSpec));
            bool found = false;
            foreach (string str in source)
            {
               // List.Contains compares ordinally, which works only because rootDir, the list
               // entries and the caller paths are all lowercased.
               if (callingAssemblyPaths.Contains(str))
               {
                  // Only the first alternative found among the callers is verified; a bad
                  // signature throws rather than moving on to the next alternative.
                  this.VerifyFileSignature(str, "Unsigned mandatory caller", "Invalid signature for mandatory caller");
                  found = true;
                  break;
               }
            }
            if (!found)
               throw new SecurityException("Missing mandatory caller: " + callerSpec);
         }
         foreach (string blacklistedName in blacklistedNames)
         {
            foreach (string path1 in callingAssemblyPaths)
            {
               if (string.Compare(Path.GetFileName(path1), blacklistedName, true) == 0)
                  throw new SecurityException("Blacklisted caller present: " + blacklistedName);
            }
         }
         GC.KeepAlive((object) this);
      }

      /// <summary>
      /// Throws ArgumentException when Module1.iy rejects the given length.
      /// </summary>
      private unsafe void CheckBufferLength(int length)
      {
         if (!Module1.iy(this.protector, length))
            throw new ArgumentException("Protection/unprotection data length is invalid");
         GC.KeepAlive((object) this);
      }

      /// <summary>
      /// Walks the current stack and collects the distinct lowercase file locations of the
      /// declaring assemblies, leaving out this assembly. Frames that throw while being resolved,
      /// for example one with no declaring type, are skipped by the empty catch.
      /// </summary>
      private List<string> GetCallingAssemblyPaths()
      {
         List<string> stringList = new List<string>();
         StackTrace stackTrace = new StackTrace();
         string location = Assembly.GetExecutingAssembly().Location;
         foreach (StackFrame frame in stackTrace.GetFrames())
         {
            try
            {
               Assembly assembly = frame.GetMethod().DeclaringType.Assembly;
               if (string.Compare(assembly.Location, location, true) != 0 && !stringList.Contains(assembly.Location))
                  stringList.Add(assembly.Location.ToLower());
            }
            catch (Exception)
            {
            }
         }
         GC.KeepAlive((object) this);
         return stringList;
      }

      /// <summary>
      /// Example: if the assembly is in C:\App\X64, rootDir becomes c:\app and tokenDir becomes
      /// c:\app\tokens. In any other folder, that folder itself is the root.
      /// </summary>
      private void GetRootDir()
      {
         string path = "win32";
         string upper = "x64";
         string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
         this.rootDir = directoryName;
         string fileName = Path.GetFileName(directoryName);
         if (string.Compare(fileName, path, true) == 0 || string.Compare(fileName, upper, true) == 0)
            this.rootDir = Path.GetDirectoryName(this.rootDir);
         string lower = this.rootDir.ToLower();
         this.rootDir = lower;
         this.tokenDir = Path.Combine(lower, "Tokens");
         GC.KeepAlive((object) this);
      }

      /// <summary>
      /// The file is resolved against rootDir and its detached signature is verified before any
      /// line is read. A line starting with '+' adds a required name and one starting with '-' adds
      /// a banned name. Names are lowercased but not trimmed, and other lines and one-character
      /// lines are ignored.
      /// </summary>
      private void LoadAuthenticationList(
        string authenticationFileName,
        List<string> mandatoryCallerNames,
        List<string> blacklistedCallerNames)
      {
         string path = Path.Combine(this.rootDir, authenticationFileName);
         if (!File.Exists(path))
            throw new SecurityException("Authentication file missing: " + path);
         this.VerifyFileSignature(path, "Authentication file is unsigned", "Authentication file signature is invalid");
         StreamReader streamReader = (StreamReader) null;
         try
         {
            streamReader = new StreamReader(path);
            while (!streamReader.EndOfStream)
            {
               string str = streamReader.ReadLine();
               if (!string.IsNullOrEmpty(str) && str.Length > 1)
               {
                  string lower = str.Substring(1).ToLower();
                  switch (str[0])
                  {
                     case '+':
                        mandatoryCallerNames.Add(lower);
                        continue;
                     case '-':
                        blacklistedCallerNames.Add(lower);
                        continue;
                     default:
                        continue;
                  }
               }
            }
         }
         finally
         {
            streamReader?.Close();
         }
         GC.KeepAlive((object) this);
      }

      /// <summary>
      /// Expects a detached signature in filePath + ".sgn" and verifies the whole file as PKCS#1
      /// v1.5 with SHA-1 against publicKey. Only the first 128 bytes of the .sgn file are read.
      /// Every failure throws a SecurityException with the file path appended to the message.
      /// </summary>
      private void VerifyFileSignature(
        string filePath,
        string unsignedMessage,
        string invalidSignatureMessage)
      {
         unsignedMessage = unsignedMessage + ": " + filePath;
         invalidSignatureMessage = invalidSignatureMessage + ": " + filePath;
         string path = filePath + ".sgn";
         if (!File.Exists(path))
            throw new SecurityException(unsignedMessage);
         FileStream fileStream1 = (FileStream) null;
         FileStream fileStream2 = (FileStream) null;
         try
         {
            fileStream1 = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            byte[] buffer1 = new byte[(int) fileStream1.Length];
            // A single Read must return the whole file; a short read is reported as an invalid
            // signature instead of being retried.
            if ((long) fileStream1.Read(buffer1, 0, (int) fileStream1.Length) != fileStream1.Length)
               throw new SecurityException(invalidSignatureMessage);
            fileStream2 = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] buffer2 = new byte[DataProtector.signedHashSize];
            if (fileStream2.Read(buffer2, 0, DataProtector.signedHashSize) != DataProtector.signedHashSize)
               throw new SecurityException(invalidSignatureMessage);
            RSACryptoServiceProvider serviceProvider = new RSACryptoServiceProvider();
            serviceProvider.ImportCspBlob(this.publicKey);
            SHA1Managed shA1Managed = new SHA1Managed();
            if (!serviceProvider.VerifyData(buffer1, (object) shA1Managed, buffer2))
               throw new SecurityException(invalidSignatureMessage);
         }
         finally
         {
            fileStream1?.Close();
            fileStream2?.Close();
         }
         GC.KeepAlive((object) this);
      }

      /// <summary>
      /// Expects the file to be laid out as payload followed by a 128-byte signature. Example: for
      /// a 300-byte file, bytes 0 to 171 are verified against bytes 172 to 299. Unlike
      /// VerifyFileSignature, it returns false instead of throwing, and a file of 128 bytes or
      /// fewer is rejected.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool VerifyAppendedFileSignature(string filePath)
      {
         if (!File.Exists(filePath))
         {
            GC.KeepAlive((object) this);
            return false;
         }
         FileStream fileStream = (FileStream) null;
         try
         {
            fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            if (fileStream.Length <= (long) DataProtector.signedHashSize)
               return false;
            byte[] buffer1 = new byte[(int) fileStream.Length];
            if ((long) fileStream.Read(buffer1, 0, (int) fileStream.Length) != fileStream.Length)
               return false;
            int length1 = (int) fileStream.Length - DataProtector.signedHashSize;
            byte[] buffer2 = new byte[length1];
            Array.Copy((Array) buffer1, (Array) buffer2, length1);
            byte[] buffer3 = new byte[DataProtector.signedHashSize];
            int length2 = (int) fileStream.Length - DataProtector.signedHashSize;
            int sourceIndex = length2;
            int length3 = DataProtector.signedHashSize;
            Array.Copy((Array) buffer1, sourceIndex, (Array) buffer3, 0, length3);
            RSACryptoServiceProvider serviceProvider = new RSACryptoServiceProvider();
            serviceProvider.ImportCspBlob(this.publicKey);
            SHA1Managed shA1Managed = new SHA1Managed();
            byte num = serviceProvider.VerifyData(buffer2, (object) shA1Managed, buffer3) ? (byte) 1 : (byte) 0;
            GC.KeepAlive((object) this);
            return num != (byte) 0;
         }
         finally
         {
            fileStream?.Close();
         }
      }

      /// <summary>
      /// Each *.token file whose signature, parsing and validity all pass is kept. Any other file
      /// is renamed, for example x.token to x.invalid, unless that name already exists. An
      /// exception ends the scan silently and keeps the tokens added so far.
      /// </summary>
      private void LoadTokens(string dirPath)
      {
         if (!string.IsNullOrEmpty(dirPath) && Directory.Exists(dirPath))
         {
            try
            {
               foreach (FileInfo file in new DirectoryInfo(dirPath).GetFiles("*.token"))
               {
                  if (this.VerifyAppendedFileSignature(file.FullName))
                  {
                     Token token = new Token();
                     if (token.LoadFromFile(file.FullName) && this.IsTokenValid(token))
                     {
                        this.tokens.Add(token);
                        continue;
                     }
                  }
                  string destFileName = Path.ChangeExtension(file.FullName, ".invalid");
                  if (!File.Exists(destFileName))
                     file.MoveTo(destFileName);
               }
            }
            catch (Exception)
            {
            }
            GC.KeepAlive((object) this);
         }
         else
            GC.KeepAlive((object) this);
      }

      /// <summary>
      /// Shared tokens load first, then per-user tokens; both go into the same list.
      /// </summary>
      private void LoadTokens()
      {
         this.LoadTokens(this.tokenDir);
         this.LoadTokens(this.userTokenDir);
      }

      /// <summary>
      /// Rules, in order: null is invalid; a system-linked token needs a SystemId whose trimmed
      /// value is one of systemIds; a CreationDate in the future is invalid; otherwise a token
      /// without a limited life is valid, and a limited-life token stays valid up to and including
      /// its ExpiryDate. All times are local.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      private bool IsTokenValid(Token token)
      {
         if (token == null)
            return false;
         if (token.LinkToSystemId && (string.IsNullOrEmpty(token.SystemId) || !this.systemIds.Contains(token.SystemId.Trim())))
         {
            GC.KeepAlive((object) this);
            return false;
         }
         if (DateTime.Now < token.CreationDate)
         {
            GC.KeepAlive((object) this);
            return false;
         }
         if (!token.LimitedLife)
            return true;
         DateTime now = DateTime.Now;
         bool flag = token.ExpiryDate >= now;
         GC.KeepAlive((object) this);
         return flag;
      }

      /// <summary>
      /// Each ID is the uppercase hex SHA-1 of the UTF-16 bytes of baseboard serial + MAC address +
      /// OS serial. With no qualifying adapter the list stays empty, and an exception leaves it as
      /// far as it got.
      /// </summary>
      private void GetSystemIds()
      {
         this.systemIds = new List<string>();
         string path = "\\\\" + Environment.MachineName + "\\root\\CIMv2";
         try
         {
            ManagementScope scope = new ManagementScope(path);
            string boardSerial = this.GetSerial(scope, "SELECT SerialNumber FROM Win32_BaseBoard");
            string systemSerial = this.GetSerial(scope, "SELECT SerialNumber FROM Win32_OperatingSystem");
            foreach (string str2 in this.GetMacAddresses())
            {
               // An empty serial adds nothing, so the ID then depends only on the MAC address and
               // the other serial.
               byte[] bytes = Encoding.Unicode.GetBytes(boardSerial + str2 + systemSerial);
               StringBuilder str1 = new StringBuilder();
               foreach (byte num in new SHA1Managed().ComputeHash(bytes))
                  str1.Append(num.ToString("X2"));
               this.systemIds.Add(str1.ToString());
            }
         }
         catch (Exception)
         {
         }
         GC.KeepAlive((object) this);
      }

      /// <summary>
      /// Returns the trimmed SerialNumber of the last row the query yields, or an empty string if
      /// there are no rows. "none" and "unknown" in any case also become empty, so they add nothing
      /// to the ID.
      /// </summary>
      private string GetSerial(ManagementScope mngScope, string query)
      {
         string source = "none";
         string strB = "unknown";
         string text = string.Empty;
         foreach (ManagementBaseObject managementBaseObject in new ManagementObjectSearcher(mngScope, new ObjectQuery(query)).Get())
            text = managementBaseObject["SerialNumber"].ToString();
         text = text.Trim();
         if (text.Equals(source, StringComparison.CurrentCultureIgnoreCase) || text.Equals(strB, StringComparison.CurrentCultureIgnoreCase))
            text = string.Empty;
         GC.KeepAlive((object) this);
         return text;
      }

      /// <summary>
      /// Includes only Ethernet and Wireless80211 adapters, in the order the system lists them and
      /// whether or not they are up. PhysicalAddress.ToString gives the bytes as hex digits with no
      /// separators.
      /// </summary>
      private List<string> GetMacAddresses()
      {
         List<string> stringList = new List<string>();
         foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
         {
            if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
               stringList.Add(networkInterface.GetPhysicalAddress().ToString());
         }
         GC.KeepAlive((object) this);
         return stringList;
      }

      /// <summary>
      /// The native object is released only when disposing is true.
      /// </summary>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            this.ReleaseProtector();
         }
      }

      public void Dispose()
      {
         this.Dispose(true);
         GC.SuppressFinalize((object) this);
         GC.KeepAlive((object) this);
      }
   }
}
