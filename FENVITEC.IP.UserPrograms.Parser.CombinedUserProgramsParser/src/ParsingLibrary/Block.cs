/*
 * Contract for an output unit that writes itself to a shared StreamWriter.
 */
using System.IO;

namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public interface Block
    {
        void WriteToStream(ref StreamWriter targetStreamWriter);
    }
}
