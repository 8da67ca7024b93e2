using Callemex.Properties;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;

namespace Callemex.IO
{
    /// <summary>
    /// Methods to read and write names and data streams in a compound file.
    /// </summary>
    public class CompoundFileAccess : IDisposable
    {
        /// <summary>
        /// Holder for any StorageRoot.Close Exception Inner Exception.
        /// </summary>
        private static Exception _innerException = null;

        /// <summary>
        /// Close any Inner Exception Message.
        /// </summary>
        private static string _innerExceptionMessage = "";

        /// <summary>
        /// Name of the primary compound file stream.
        /// </summary>
        internal const string _streamName = "Project";

        /// <summary>
        /// Storage root.
        /// </summary>
        private StorageInfo _storageRoot;

        /// <summary>
        /// Storage roots replaced by later opens, closed on Dispose.
        /// </summary>
        private readonly List<StorageInfo> _replacedRoots = new List<StorageInfo>();

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing,
        /// or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing,
        /// or resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing">Dispose flag.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Close is only invoked on the explicit Dispose path. The class has no finalizer, so
            // Dispose(false) does nothing here.
            if (disposing)
            {
                foreach (StorageInfo root in this._replacedRoots)
                {
                    InvokeStorageRootMethod(root, "Close");
                }

                this._replacedRoots.Clear();
            }

            if (disposing && (this._storageRoot != null))
            {
                InvokeStorageRootMethod(this._storageRoot, "Close");
            }
        }

        /// <summary>
        /// Gets the expected compound file stream;
        /// with read only option as true.
        /// </summary>
        /// <param name="contourFilePath">Contour file path.</param>
        /// <param name="streamName">Stream name.</param>
        /// <returns>The compound file stream.</returns>
        internal Stream GetCompoundFileStream(string contourFilePath, string streamName)
        {
            // This overload always opens read-only.
            return this.GetCompoundFileStream(contourFilePath, streamName, true);
        }

        /// <summary>
        /// Gets the expected compound file stream;
        /// with read only option as true;
        /// on supplied project file path.
        /// </summary>
        /// <param name="projectFile">Project file path.</param>
        /// <returns>The compound file stream.</returns>
        public Stream GetCompoundFileStream(string projectFile)
        {
            return GetCompoundFileStream(projectFile, true);
        }

        /// <summary>
        /// Gets the compound file stream; on supplied project file path.
        /// </summary>
        /// <param name="fileName">Project file path.</param>
        /// <param name="isReadOnly">Read only option.</param>
        /// <returns>The compound file stream.</returns>
        public Stream GetCompoundFileStream(string fileName, bool isReadOnly)
        {
            // A read-only open needs an existing file. A read-write open creates a missing file
            // instead.
            if (isReadOnly && !File.Exists(fileName))
            {
                throw new System.IO.FileNotFoundException(Resources.FileNotFoundExceptionMessage);
            }

            return this.OpenOrCreateFileStream(fileName, _streamName, isReadOnly);
        }

        /// <summary>
        /// Gets the compound file stream; on supplied project file path.
        /// </summary>
        /// <param name="fileName">Project file path.</param>
        /// <param name="streamName">Stream name.</param>
        /// <param name="isReadOnly">Read only option.</param>
        /// <returns>The compound file stream.</returns>
        public Stream GetCompoundFileStream(string fileName, string streamName, bool isReadOnly)
        {
            if (isReadOnly && !File.Exists(fileName))
            {
                throw new System.IO.FileNotFoundException(Resources.FileNotFoundExceptionMessage);
            }

            return this.OpenOrCreateFileStream(fileName, streamName, isReadOnly);
        }

        /// <summary>
        /// Get the compound file stream to read the stored values.
        /// This stream is always sent in a read-write state;
        /// that is, regardless of the existence of the file,
        /// the method always returns a read-write FileStream.
        /// </summary>
        /// <param name="fileName">Contour file path.</param>
        /// <param name="streamName">Stream name.</param>
        /// <returns>The compound file stream.</returns>
        internal Stream OpenOrCreateFileStream(string fileName, string streamName)
        {
            // This overload always opens read-write, so the file and the stream are created if
            // they are missing.
            return this.OpenOrCreateFileStream(fileName, streamName, false);
        }

        /// <summary>
        /// Get the compound file stream to read the stored values.
        /// Controlled with an "isReadOnly" parameter, the method
        /// returns read-only versus read-write FileStreams.
        /// </summary>
        /// <param name="fileName">Contour file path.</param>
        /// <param name="streamName">Stream name.</param>
        /// <param name="isReadOnly">Read-only flag.</param>
        /// <returns>The compound file stream.</returns>
        private Stream OpenOrCreateFileStream(string fileName, string streamName, bool isReadOnly)
        {
            if (isReadOnly)
            {
                return this.GetReadOnlyCompoundFileStream(fileName, streamName);
            }

            return this.GetReadWriteCompoundFileStream(fileName, streamName);
        }

        /// <summary>
        /// Gets the read only compound file stream; on supplied project file path.
        /// </summary>
        /// <param name="fileName">Project file path.</param>
        /// <param name="streamName">Stream name.</param>
        /// <returns>The compound file stream.</returns>
        internal Stream GetReadOnlyCompoundFileStream(string fileName, string streamName)
        {
            // Each call replaces _storageRoot and keeps the previous root open. Dispose closes
            // every root opened so far, and any stream returned stays usable only until
            // then.
            this.SetStorageInfo(fileName, true);

            if (!this._storageRoot.StreamExists(streamName))
            {
                // A missing stream gives null rather than an exception, so callers must check for
                // it.
                return null;
            }

            return _storageRoot.GetStreamInfo(streamName).GetStream(FileMode.Open);
        }

        /// <summary>
        /// Determines if the stream exists in the given file.
        /// </summary>
        /// <param name="fileName">File path.</param>
        /// <param name="streamName">Stream name.</param>
        /// <returns>Boolean value denoting whether the stream exists or not.</returns>
        public static bool DoesStreamExist(string fileName, string streamName)
        {
            if ( !File.Exists(fileName))
            {
                return false;
            }

            // This static method opens its own root and closes it itself, and it does not touch
            // any instance root.
            StorageInfo storage = (StorageInfo)InvokeStorageRootMethod(null, "Open", fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            if (storage.IsNull())
            {
                throw new FileFormatException();
            }

            bool result = storage.StreamExists(streamName);
            InvokeStorageRootMethod(storage, "Close");
            return result;
        }

        /// <summary>
        /// Gets the read-write compound file stream; on supplied project file path.
        /// </summary>
        /// <param name="fileName">Project file path.</param>
        ///  <param name="streamName">Stream name.</param>
        /// <returns>The compound file stream.</returns>
        internal Stream GetReadWriteCompoundFileStream(string fileName, string streamName)
        {
            // The existence check has to happen before SetStorageInfo, because
            // FileMode.OpenOrCreate creates the file. A newly created file is known to have no
            // streams, so the lookup is skipped and the stream is created.
            bool fileFlag = File.Exists(fileName);
            this.SetStorageInfo(fileName, false);
            StreamInfo streamInfo = fileFlag  && this._storageRoot.StreamExists(streamName)
                                    ? this._storageRoot.GetStreamInfo(streamName)
                                    : this._storageRoot.CreateStream(streamName);

            // FileMode.Open also works for a stream created just above, because CreateStream has
            // already added it to the storage.
            return streamInfo.GetStream(FileMode.Open, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Sets the read_only local data for the file.
        /// </summary>
        /// <param name="fileName">Contour file path.</param>
        /// <param name="isReadOnly">Read-only flag.</param>
        internal void SetStorageInfo(string fileName, bool isReadOnly)
        {
            if (this._storageRoot != null)
            {
                this._replacedRoots.Add(this._storageRoot);
            }

            if (isReadOnly)
            {
                this._storageRoot = (StorageInfo)InvokeStorageRootMethod(null, "Open", fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            else
            {
                this._storageRoot = (StorageInfo)InvokeStorageRootMethod(null, "Open", fileName, FileMode.OpenOrCreate);
            }

            // A null root means Open failed inside StorageRoot. The captured inner exception is
            // passed on only when both it and its message are set.
            if (this._storageRoot == null)
            {
                if (_innerException == null || string.IsNullOrEmpty(_innerExceptionMessage))
                {
                    throw new FileFormatException();
                }
                else
                {
                    throw new FileFormatException(_innerExceptionMessage, _innerException);
                }
            }
        }

        /// <summary>
        /// Gets a sub stream from a storage.
        /// </summary>
        /// <param name="fileName">File path.</param>
        /// <param name="storageName">Storage name.</param>
        /// <param name="streamName">Stream name.</param>
        /// <returns>Sub stream.</returns>
        public Stream GetSubStream(string fileName, string storageName, string streamName)
        {
            // Only direct sub-storages of the root are searched. Names are compared with ==, which
            // is ordinal and case-sensitive.
            StorageInfo subStorage = (from storage in this.GetSubStorage(fileName)
                                      where storage.Name == storageName
                                      select storage).FirstOrDefault<StorageInfo>();
            if (subStorage.IsNotNull())
            {
                StreamInfo subStream = (from stream in subStorage.GetStreams()
                                        where stream.Name == streamName
                                        select stream).FirstOrDefault<StreamInfo>();
                if (subStream.IsNotNull())
                {
                    return subStream.GetStream(FileMode.Open);
                }
            }

            // Either a missing sub-storage or a missing stream ends here with the same exception.
            throw new FileFormatException(string.Format(CultureInfo.CurrentCulture, Resources.StreamNotFound, streamName));
        }

        /// <summary>
        /// Gets the value from the binary reader given the specified type.
        /// </summary>
        /// <param name="binaryReader">Binary read object.</param>
        /// <param name="length">Length of the data to read.</param>
        /// <param name="type">Type of the data to read.</param>
        /// <returns>Object of the type specified.</returns>
        public static object GetValue(BinaryReader binaryReader, int length, SupportedType type)
        {
            // A null reader gives null instead of an exception, and nothing is read.
            if (binaryReader == null)
            {
                return null;
            }

            switch (type)
            {
                case SupportedType.Boolean:
                    // A Boolean always reads 4 bytes, whatever length says.
                    return GetBooleanValue(binaryReader.ReadInt32());

                case SupportedType.String:
                    // length counts characters, not bytes, so the number of bytes read depends on
                    // the reader's encoding. Text is cut at the first NUL, for example "AB\0\0"
                    // becomes "AB".
                    return GetNonNullTerminatedString(new string(binaryReader.ReadChars(length)));

                default:
                    // Any type other than Boolean or String is rejected before anything is read.
                    throw new NotSupportedException(Resources.GetValueTypeNotSupported);
            }
        }

        /// <summary>
        /// Gets a non-null-terminated string from the specified input string.
        /// </summary>
        /// <param name="value">String value.</param>
        /// <returns>Non-null-terminated string.</returns>
        internal static string GetNonNullTerminatedString(string value)
        {
            int terminatorIndex = value.IndexOf('\0');
            if (terminatorIndex < 0)
            {
                return value;
            }

            return value.Substring(0, terminatorIndex);
        }

        /// <summary>
        /// Casts the integer value to object.
        /// </summary>
        /// <param name="booleanValue">Integer boolean value.</param>
        /// <returns>One for True; zero for False.</returns>
        internal static object GetBooleanValue(int booleanValue)
        {
            // Any non-zero value counts as true, for example 1 → true, -1 → true, 0 → false.
            return booleanValue == 0 ? false : true;
        }

        /// <summary>
        /// Gets an array of sub-storages from the project file path.
        /// </summary>
        /// <param name="fileName">Project file path.</param>
        /// <returns>Array of sub-storages.</returns>
        private StorageInfo[] GetSubStorage(string fileName)
        {
            // If Open fails, the null root is passed on, and GetSubStorage throws
            // FileFormatException without the captured inner exception.
            if (this._storageRoot != null)
            {
                this._replacedRoots.Add(this._storageRoot);
            }

            this._storageRoot = (StorageInfo)InvokeStorageRootMethod(null, "Open", fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            return GetSubStorage(this._storageRoot);
        }

        /// <summary>
        /// Gets an array of sub-storages from the storage root.
        /// </summary>
        /// <param name="storageRoot">Storage root information.</param>
        /// <returns>Array of sub-storages.</returns>
        internal static StorageInfo[] GetSubStorage(StorageInfo storageRoot)
        {
            if (storageRoot.IsNull())
            {
                throw new FileFormatException();
            }

            return storageRoot.GetSubStorages();
        }

        /// <summary>
        /// Invoke the private method of StorageRoot class.
        /// </summary>
        /// <param name="storageRoot">Storage root.</param>
        /// <param name="methodName">Method name.</param>
        /// <param name="methodArgs">Method arguments.</param>
        /// <returns>Method return object.</returns>
        private static object InvokeStorageRootMethod(StorageInfo storageRoot, string methodName, params object[] methodArgs)
        {
            try
            {
                // StorageRoot is an internal type, so it is reached by reflection. Open is static
                // and takes a null target, while Close is an instance call on the root. Only
                // failures thrown inside the invoked method are caught and turned into a null
                // return. A missing type or member still throws to the caller.
                return typeof(StorageInfo).Assembly.GetType(
                        "System.IO.Packaging.StorageRoot", true, false).InvokeMember(methodName, BindingFlags.Instance |
                        BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                        null, storageRoot, methodArgs, CultureInfo.InvariantCulture);
            }
            catch (TargetInvocationException te)
            {
                // These fields are static, so they hold the most recent failure from any instance
                // or thread. SetStorageInfo reads them to build its exception.
                _innerException = te.InnerException;
                _innerExceptionMessage = te.InnerException == null ? "" : te.InnerException.Message;
                return null;
            }
        }
     }
}
