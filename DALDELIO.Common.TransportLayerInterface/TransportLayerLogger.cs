using System.IO;

namespace DALDELIO.Common.TransportLayerInterface
{
    /// <summary>
    /// Writes the transport's log lines to a text writer; the channels call it from their background threads.
    /// </summary>
    public class TransportLayerLogger
    {
        private readonly TextWriter writer;

        public TransportLayerLogger(TextWriter writer)
        {
            this.writer = TextWriter.Synchronized(writer);
        }

        public void WriteLogLine(string line)
        {
            writer.WriteLine(line);
            writer.Flush();
        }
    }
}
