using System.IO;

namespace FENVITEC.IP.Utils.IO
{
    /// <summary>A stream on a new temporary file that is deleted when the stream is closed.</summary>
    public class SelfDeletingTemporaryFileStream : FileStream
    {
        public SelfDeletingTemporaryFileStream()
            : base(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.Read, 65536, FileOptions.DeleteOnClose)
        {
        }
    }
}
