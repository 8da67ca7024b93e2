using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// The locks that one database object holds on its wells. A lock is a file beside the well's
    /// data file naming the user, the machine and the reason; it is held open, readable by others,
    /// for as long as the lock lasts, and removed when it is released. A lock file that nobody holds
    /// open is left over from a program that ended without releasing it, and is taken over.
    /// </summary>
    internal class WellLocks : IDisposable
    {
        private readonly Dictionary<int, FileStream> held = new Dictionary<int, FileStream>();
        private readonly Func<int, string> lockFileName;

        public WellLocks(Func<int, string> lockFileName)
        {
            this.lockFileName = lockFileName;
        }

        public bool IsHeld(int wellId)
        {
            lock (held)
                return held.ContainsKey(wellId);
        }

        public IEnumerable<int> Held
        {
            get { lock (held) return new List<int>(held.Keys); }
        }

        public bool TryLock(int wellId, string userName, AppConstants.Well.LockType reason, ref string message)
        {
            lock (held)
            {
                if (held.ContainsKey(wellId))
                    return true;
                FileStream stream;
                try
                {
                    stream = new FileStream(lockFileName(wellId), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                }
                catch (IOException)
                {
                    message = LockedMessage(wellId);
                    return false;
                }
                stream.SetLength(0);
                byte[] text = Encoding.UTF8.GetBytes(userName + "\n" + Environment.MachineName + "\n" + reason);
                stream.Write(text, 0, text.Length);
                stream.Flush(true);
                held.Add(wellId, stream);
                return true;
            }
        }

        /// <summary>True when this object holds the lock or could take it now.</summary>
        public bool CanLock(int wellId, ref string message)
        {
            lock (held)
            {
                if (held.ContainsKey(wellId))
                    return true;
                string fileName = lockFileName(wellId);
                if (!File.Exists(fileName))
                    return true;
                try
                {
                    using (new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                    }
                    return true;
                }
                catch (IOException)
                {
                    message = LockedMessage(wellId);
                    return false;
                }
            }
        }

        /// <summary>The user holding the well's lock, or null when nobody holds it.</summary>
        public string Holder(int wellId)
        {
            try
            {
                using (var stream = new FileStream(lockFileName(wellId), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadLine();
                }
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// The part before "!" says who holds the lock; the part after it is the question asked
        /// when the well is opened interactively.
        /// </summary>
        private string LockedMessage(int wellId)
        {
            string user = null, machine = null;
            try
            {
                using (var stream = new FileStream(lockFileName(wellId), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    user = reader.ReadLine();
                    machine = reader.ReadLine();
                }
            }
            catch (IOException)
            {
            }
            return string.Format("Well {0} is locked by {1} on {2}! Do you want to open a copy of it instead?",
                wellId, user ?? "another user", machine ?? "another computer");
        }

        public void Unlock(int wellId)
        {
            lock (held)
            {
                FileStream stream;
                if (!held.TryGetValue(wellId, out stream))
                    return;
                held.Remove(wellId);
                string fileName = stream.Name;
                stream.Dispose();
                try
                {
                    File.Delete(fileName);
                }
                catch (IOException)
                {
                    // Another program took the lock between closing and deleting; it is theirs now.
                }
            }
        }

        public void Dispose()
        {
            foreach (int wellId in Held)
                Unlock(wellId);
        }
    }
}
