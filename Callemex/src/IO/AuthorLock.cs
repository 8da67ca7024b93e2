using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Threading;

using Callemex.Properties;

namespace Callemex.IO
{
/// <summary>
/// This component is to address Master-Doc Access by Multiple Users at the same time
///
/// The lock file has to be open with FileShare.ReadWrite for another process to ALSO be able to read it.
/// As opposed to FileShare.Read, where it locks the file the same way FileShare.None does and is designed
/// for Lock for update, read the file, and unlock operation. You need FileShare.Read to read the file
/// the first time.
///
/// This file is divided into fixed size records
///  1 byte for the when the project is exclusively locked
///  1 byte for when another process is writing records to the lock file
///  1024 bytes for the lock file header
///      ProjectId        long
///      AuthorId          long
///      ProcessId            long
///      SessionId            long // id to match .sts file
///      WindowSessionId  long // id to know if this is the master window
///      HostName        string // protection just in case there are multiple
///                             users of the same file system
///      HostNameLength  int
///      AuthorUserName  string
///      UserNameLength  int
///      lastModifiedDate    datetime
///      Padding             ???
///  1 byte for each author lock
///  1024 bytes for each author
///      AuthorId       long
///      ProcessId      long
///      AuthorUserName string
///      HostName       string
///      lastModifiedDate datetime
///      Padding     ???
///
/// Since the lock file has to be open to lock the record(s), every Lock will have
/// to attempt to open the file first. The file itself shouldn't exist if one process
/// has successsfully marked the project as locked. The limitation here is for
/// exclusive locks mainly. When a project Lock and Unlock is invoked, the file
/// gets created / deleted.
///
/// Since there should be only one actor in an app process at one time, there is
/// a one to one relationship between the process Id and the Author Id / name.
/// </summary>
public class AuthorLock : IDisposable, IAuthorLock
{
    static int _sleepTime = _defaultSleepTime;
    static int _timeOutTime = _defaultTimeOutTime;
    internal const string _sdkAppName = "SDKApp";
    internal const int _lockSize = 1; // 1 byte
    internal const int _bufferSize = 1024;
    internal const int _streamBufferSize = 512;
    internal const long _exclusiveLockPosition = 0;
    internal const long _editLockPosition = 1;
    internal const long _lockFileHeaderPosition = 2;
    /// <summary>
    /// Slot layout: exclusive byte at 0, edit byte at 1, 1024-byte header at 2..1025, one spare
    /// byte at 1026, so the first author lock byte is at 1027 and its record starts at 1028.
    /// </summary>
    internal const long _firstAuthorRecordLockPosition = _lockFileHeaderPosition + _bufferSize + _lockSize;
    internal const long _firstAuthorRecordPosition = _firstAuthorRecordLockPosition + _lockSize;
    const int _defaultSleepTime = 500; // milli-seconds
    const int _unitTestSleepTime = 50; // milli-seconds
    const int _defaultTimeOutTime = 50; // seconds
    const int _unitTestTimeOutTime = 1; // seconds
    FileStream _lockFileStream;
    AuthorLockInfo _loginAuthor;
    string _lockFilePath;
    int _authorIndex;
    bool _hasProjectLocked;
    bool _isLoggedOn;

    public AuthorLock()
    {
    }

    public AuthorLock(string lockFilePath)
    {
        this.Initialize(lockFilePath, null);
    }

    public AuthorLock(string lockFilePath, string appName)
    {
        this.Initialize(lockFilePath, appName);
    }

    public void Initialize(string lockFilePath, string appName)
    {
        try
        {
            // FileShare.ReadWrite lets every participating process keep the same lock file open;
            // coordination is done through byte-range locks, not through file sharing.
            _lockFileStream = new FileStream(lockFilePath, FileMode.OpenOrCreate,
                FileAccess.ReadWrite, FileShare.ReadWrite, _streamBufferSize);
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException(
                string.Format(CultureInfo.CurrentCulture, Callemex.Properties.Resources.LockFileMessage, "open", lockFilePath), ex);
        }

        _loginAuthor = new AuthorLockInfo();
        _loginAuthor.AppNameAndUserId = GetAppNameAndUserId(appName);
        _loginAuthor.MachineName = Environment.MachineName;
        _lockFilePath = lockFilePath;
    }

    internal AuthorLockInfo AuthorLockInfo { get { return _loginAuthor; } }

    internal string AppNameAndUserId { get { return _loginAuthor.AppNameAndUserId; } }

    internal string AppName
    {
        // The part before the first ':', e.g. "SDKApp:user1" gives "SDKApp".
        get { return _loginAuthor.AppNameAndUserId.Split(new char[] { ':' })[0]; }
        set { _loginAuthor.AppNameAndUserId = GetAppNameAndUserId(value); }
    }

    internal bool IsProjectLocked { get { return _hasProjectLocked; } } // Internal to test, live with it.

    /// <summary>
    /// Static, so it affects every instance: sleep 500 to 50 ms, timeout 50 to 1 second.
    /// </summary>
    internal static void SetUnitTestMode(bool unitTestMode = true)
    {
        if (unitTestMode)
        {
            _sleepTime = _unitTestSleepTime;
            _timeOutTime = _unitTestTimeOutTime;
        }
        else
        {
            _sleepTime = _defaultSleepTime;
            _timeOutTime = _defaultTimeOutTime;
        }
    }

    internal static string GetAppNameAndUserId(string appName = null)
    {
        // A null or whitespace app name falls back to "SDKApp"; the result is "app:user".
        return string.Format(CultureInfo.InvariantCulture, "{0}:{1}",
            string.IsNullOrWhiteSpace(appName) ? _sdkAppName : appName, Environment.UserName);
    }

    public void Login(int authorId)
    {
        DateTime timeOutMark = DateTime.Now.AddSeconds(_timeOutTime);
        // Logging on again first releases the current slot and any project lock.
        if (_isLoggedOn) Logoff();
        while (!_isLoggedOn)
        {
            // The edit byte serializes logins, so two processes cannot pick and write the same
            // author slot at once. It is released right after the slot is claimed, while the
            // author byte stays locked for the whole session.
            if (LockEditByte())
            {
                _loginAuthor.AuthorId = authorId;
                _loginAuthor.ProcessId = 0;
                // Returns -1 when the author's slot is held by another live session, which keeps
                // each author to one session.
                _authorIndex = LockAuthorRecord();
                UnlockEditByte();

                if (_authorIndex != -1)
                {
                    _isLoggedOn = true;
                }
                else
                {
                    _loginAuthor.AuthorId = -1;
                    throw new InvalidOperationException(Callemex.Properties.Resources.AuthorLockedByOtherUser);
                }
            }
            else if (LockExclusiveByte())
            {
                UnlockExclusiveByte();
            }
            else
            {
                throw new InvalidOperationException(Callemex.Properties.Resources.ProjectInExclusiveLock);
            }

            // Only reached after a retry. The default limit is 50 seconds, or 1 second in unit
            // test mode.
            if (DateTime.Now > timeOutMark)
                throw new InvalidOperationException(Callemex.Properties.Resources.LockTimeOut);
        }
    }

    public void Logoff()
    {
        if (_isLoggedOn)
        {
            // The project lock is released before the author byte so the header is cleared while
            // this session still owns a slot.
            Unlock();
            UnlockAuthorByte(_authorIndex);
            _loginAuthor.AuthorId = -1;
            _isLoggedOn = false;
        }
    }

    /// <summary>
    /// This the function that should be called for ALL type of locks.
    /// </summary>
    internal void Lock()
    {
        if (_loginAuthor.AuthorId == -1) throw new InvalidOperationException(Callemex.Properties.Resources.MustLoginFirst);
        if (!_hasProjectLocked)
        {
            if (LockEditByte()) // Project is not locked
            {
                // The edit byte stays held on success and is only released by Unlock, so later
                // logins and lock attempts from other processes fail while the project is locked.
                if (IsAnybodyLoggedOn()) // Can't get exclusive lock if SDK is in use
                {
                    UnlockEditByte();
                    throw new InvalidOperationException(Callemex.Properties.Resources.UnableToLockProjectPrevented);
                }
                else
                {
                    try
                    {
                        // At this point, this is the only one who's opened the file
                        // We should be clear to write the lock header record
                        WriteLockHeaderRecord();
                        _hasProjectLocked = true;
                    }
                    catch (Exception ex)
                    {
                        UnlockEditByte();
                        throw new InvalidOperationException(Callemex.Properties.Resources.UnableToLockProjectExclusive, ex);
                    }
                }
            }
            else // Somebody has the exclusive lock
            {
                throw new InvalidOperationException(Callemex.Properties.Resources.UnableToLockProjectExclusive);
            }
        } // else this object already has the exclusive lock
    }

    /// <summary>
    /// Unlocks the project so that other users can access it
    /// </summary>
    internal void Unlock()
    {
        if (_hasProjectLocked)
        {
            AuthorLockInfo a = new AuthorLockInfo();
            a.AuthorId = -1;
            a.AppNameAndUserId = string.Empty;
            a.MachineName = string.Empty;
            // The header is cleared, with AuthorId -1 and empty names, while the exclusive byte is
            // still held, before both bytes are released.
            WriteLockHeaderRecord(a);

            UnlockExclusiveByte();
            UnlockEditByte();
            _hasProjectLocked = false;
        }
    }

    public Collection<NameIdItem> GetLoggedInAuthors()
    {
        Collection<NameIdItem> items = new Collection<NameIdItem>();
        // The edit byte is unavailable while another process logs in or holds the project lock,
        // and then the list comes back empty.
        if (!LockEditByte())
            return items; // No one is loggin on... don't bother
        AuthorLockInfo authorRecord;
        int index = 0;
        while ((authorRecord = ReadAuthorRecord(index)) != null)
        {
            if (authorRecord.AuthorId != _loginAuthor.AuthorId)
            {
                // A failed lock means another process holds that author's byte. Each such author
                // costs one sleep of _sleepTime inside LockByte. A successful probe is released at
                // once.
                if (!LockAuthorByte(index))
                {
                    items.Add(new NameIdItem(authorRecord.MachineName + ":" + authorRecord.UserId, authorRecord.AuthorId));
                }
                else
                {
                    UnlockAuthorByte(index);
                }
            }
            index++;
        }
        UnlockEditByte();
        return items;
    }

    internal AuthorLockInfo ReadLockHeaderRecord()
    {
        AuthorLockInfo authorRecord = new AuthorLockInfo();
        byte[] buffer = new byte[_bufferSize];
        if (ReadBuffer(_lockFileHeaderPosition, ref buffer) == buffer.Length)
        {
            authorRecord.ParseLockFileHeader(buffer);
        }
        else // couldn't read all that many bytes
        {
            return null;
        }
        return authorRecord;
    }

    /// <summary>
    /// This function should only be called by functions that already had an exclusive
    /// lock on the lock file.
    /// </summary>
    internal void WriteLockHeaderRecord(bool leaveLocked = true)
    {
        // This can wait up to four attempts with three sleeps, about 1.5 seconds at the default
        // 500 ms.
        if (LockExclusiveByte())
        {
            try
            {
                WriteLockHeaderRecord(_loginAuthor);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    string.Format(CultureInfo.CurrentCulture, Callemex.Properties.Resources.LockFileMessage, "write", _lockFilePath), ex);
            }
            finally
            {
                if (!leaveLocked)
                {
                    UnlockExclusiveByte();
                }
            }
        }
        else
        {
            // Names the current holder from the header, falling back to this author when the
            // header is shorter than 1024 bytes.
            AuthorLockInfo obj = ReadLockHeaderRecord();
            if (obj == null) obj = _loginAuthor;
            throw new InvalidOperationException(
                string.Format(CultureInfo.CurrentCulture, Callemex.Properties.Resources.ProjectIsCurrentlyLocked, obj.UserId, obj.MachineName));
        }
    }

    // Unit test access
    internal void WriteLockHeaderRecord(AuthorLockInfo author)
    {
        WriteBuffer(author.GetLockFileHeader(), _lockFileHeaderPosition);
    }

    /// <summary>
    /// This function locks an existing or creates a new author record and locks it. Returns 
    /// the index of the locked author record or -1 if the author couldn't be locked, i.e. 
    /// taken by another user
    /// </summary>
    /// <returns></returns>
    internal int LockAuthorRecord()
    {
        int result = -1;
        try // to handle some unexpected invalid operation exception
        {
            // If the slot's author byte is held elsewhere, the write inside throws
            // InvalidOperationException, which is caught below and turned into -1.
            int index = FindOrCreateAuthorRecord();

            if (LockAuthorByte(index))
            {
                result = index;
                // else Throw exception: Author record is currently locked and can't be used
            }
            // else invalid edit file format.
        }
        catch (InvalidOperationException)
        {
            // Do nothing, return value already done here
        }
        return result;
    }

    internal AuthorLockInfo ReadAuthorRecord(int index)
    {
        AuthorLockInfo authorRecord = new AuthorLockInfo();
        byte[] byteBuffer = new byte[_bufferSize];
        if (ReadBuffer(GetAuthorPosition(index), ref byteBuffer) == _bufferSize)
        {
            authorRecord.ParseAuthorRecord(byteBuffer);
        }
        else // couldn't read all that many bytes
        {
            return null;
        }
        return authorRecord;
    }

    internal int FindOrCreateAuthorRecord()
    {
        int index = 0;
        AuthorLockInfo authorRecord;
        while ((authorRecord = ReadAuthorRecord(index)) != null)
        {
            if (authorRecord.AuthorId == _loginAuthor.AuthorId)
            {
                if (!VerifyAuthorRecord(authorRecord))
                {
                    authorRecord = null; // Trigger the record write below.
                }
                break; // while
            }
            index++;
        }
        if (authorRecord == null)
        {
            // Appends at the first index whose record cannot be fully read, or overwrites a
            // same-author slot from another user, machine or app. The byte is released after
            // writing because LockAuthorRecord locks it again; the edit byte held by Login keeps
            // other logins out in between.
            WriteAuthorRecord(index, false);
        }
        return index;
    }

    internal bool VerifyAuthorRecord(AuthorLockInfo author)
    {
        // Ordinal, case-insensitive comparisons, so names that differ only in case still count as
        // the same author.
        return string.Compare(author.UserId, _loginAuthor.UserId, StringComparison.OrdinalIgnoreCase) == 0
           && string.Compare(author.MachineName, _loginAuthor.MachineName, StringComparison.OrdinalIgnoreCase) == 0
           && string.Compare(author.AppName, _loginAuthor.AppName, StringComparison.OrdinalIgnoreCase) == 0;
    }

    internal void WriteAuthorRecord(int index, bool leaveLocked = true)
    {
        if (LockAuthorByte(index))
        {
            try
            {
                WriteAuthorRecord(_loginAuthor, index);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Callemex.Properties.Resources.LockFileMessage, "write", _lockFilePath), ex);
            }
            finally
            {
                if (!leaveLocked) UnlockAuthorByte(index);
            }
        }
        else
        {
            AuthorLockInfo obj = ReadAuthorRecord(index);
            if (obj == null) obj = _loginAuthor;
            throw new InvalidOperationException(
                string.Format(CultureInfo.CurrentCulture, Callemex.Properties.Resources.AuthorIsCurrentlyLocked, obj.UserId, obj.MachineName));
        }
    }

    // Unit test access
    internal void WriteAuthorRecord(AuthorLockInfo author, int index)
    {
        byte[] authorBytes = author.GetAuthorRecord();
        WriteBuffer(authorBytes, GetAuthorPosition(index));
    }

    /// <summary>
    /// Reads into the buffer, up to the buffer's length. Returns the number of byes read in
    /// </summary>
    /// <param name="position"></param>
    /// <param name="buffer"></param>
    /// <returns>
    /// Number of bytes read from the buffer.
    /// </returns>
    internal int ReadBuffer(long position, ref byte[] buffer)
    {
        int result = -1;
        _lockFileStream.Seek(position, SeekOrigin.Begin);
        result = _lockFileStream.Read(buffer, 0, buffer.Length);
        return result;
    }

    /// <summary>
    /// Writes the buffer to the file at the specific postion.
    /// </summary>
    /// <param name="array"></param>
    /// <param name="position"></param>
    internal void WriteBuffer(byte[] array, long position)
    {
        _lockFileStream.Seek(position, SeekOrigin.Begin);
        _lockFileStream.Write(array, 0, array.Length);
        // Flushes so that other processes reading through their own handles see the new record.
        _lockFileStream.Flush();
    }

    /// <summary>
    /// A slot counts as logged on when its byte cannot be locked and its record belongs to another
    /// author. This process's own slot also fails to lock, because it is already held here, so the
    /// author id check skips it.
    /// </summary>
    internal bool IsAnybodyLoggedOn()
    {
        int index = 0;
        while (GetAuthorPosition(index) < _lockFileStream.Length)
        {
            if (!LockAuthorByte(index))
            {
                if (ReadAuthorRecord(index).AuthorId != _loginAuthor.AuthorId) return true;
            }
            else // locked just fine, could unlock it now?  We aren't getting an exclusive lock at this point.
            {
                UnlockAuthorByte(index); // Might as well unlock at this point.
            }
            index++;
        }
        return false;
    }

    internal bool LockExclusiveByte()
    {
        if (!LockByte(_exclusiveLockPosition, _lockSize))
        {
            Thread.Sleep(_sleepTime);
            return LockByte(_exclusiveLockPosition, _lockSize);
        }
        return true;
    }

    internal bool UnlockExclusiveByte()
    {
        return UnlockByte(_exclusiveLockPosition, _lockSize);
    }

    internal bool LockEditByte()
    {
        return LockByte(_editLockPosition, _lockSize);
    }

    internal bool UnlockEditByte()
    {
        return UnlockByte(_editLockPosition, _lockSize);
    }

    internal bool LockAuthorByte(int index)
    {
        return LockByte(GetAuthorLockPosition(index), _lockSize);
    }

    internal bool UnlockAuthorByte(int index)
    {
        long position = GetAuthorLockPosition(index);
        return UnlockByte(position, _lockSize);
    }

    internal static long GetAuthorLockPosition(int index)
    {
        // Each author slot is one lock byte followed by a 1024-byte record, 1025 bytes per slot.
        // For index 2 the lock byte is at 1027 + 2 * 1025 = 3077 and the record at 3078.
        return _firstAuthorRecordLockPosition + (index * (_bufferSize + _lockSize));
    }

    internal static long GetAuthorPosition(int index)
    {
        if (index < 0) throw new ArgumentOutOfRangeException("index", index, Callemex.Properties.Resources.IndexValueMustBeGreaterOrEqualZero);
        return GetAuthorLockPosition(index) + _lockSize;
    }

    internal bool LockByte(long position, long size)
    {
        bool locked = false;

        try
        {
            // FileStream.Lock throws IOException when the range is already locked, including by
            // this same stream. One retry is made after _sleepTime.
            _lockFileStream.Lock(position, size);
            locked = true;
        }
        catch (IOException)
        {
            Thread.Sleep(_sleepTime);
        }

        if (!locked)
        {
            try
            {
                _lockFileStream.Lock(position, size);
                locked = true;
            }
            catch (IOException)
            {
            }
        }
        return locked;
    }

    internal bool UnlockByte(long position, long size)
    {
        bool unlocked = false;
        try
        {
            _lockFileStream.Unlock(position, size);
            unlocked = true;
        }
        catch (IOException)
        {
            unlocked = false;
        }
        return unlocked;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (_lockFileStream != null)
            {
                // Clears the header before the stream closes; closing the stream releases any
                // remaining byte locks.
                if (_hasProjectLocked) Unlock();
                _lockFileStream.Close();
                _lockFileStream.Dispose();
            }

            // Coming into pavilion on one machine, and having two copies running on another machine
            // didn't always clear out this lock file. Trying to add extra file deletion process. The rest of the lock
            // is cleared because the file lock is released when the stream is closed. This procedure just has to be careful
            // about deleting the file.
            try
            {
                // Deletion fails with IOException, which is ignored, while another process still
                // has the file open, so the file stays in place for them.
                File.Delete(_lockFilePath);
            }
            catch (IOException)
            {
            }
            finally
            {
                // Set to null so a repeated Dispose skips closing the stream.
                _lockFileStream = null;
            }
        }
    }
}
}
