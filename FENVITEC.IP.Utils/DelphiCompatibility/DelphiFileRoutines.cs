using System.IO;
using Borland.Vcl;

namespace FENVITEC.IP.Utils.DelphiCompatibility
{
    /// <summary>
    /// Text files opened the Delphi way: the open reports its error in IOResult instead of
    /// throwing, and reading IOResult clears it.
    /// </summary>
    public static class DelphiFileRoutines
    {
        private static int ioResult;

        public static int IOResult
        {
            get
            {
                int result = ioResult;
                ioResult = 0;
                return result;
            }
        }

        /// <summary>A new, empty text file of that name to write; null, with IOResult set, when it cannot be made.</summary>
        public static TextWriter AssignAndRewriteFile(string fileName)
        {
            try
            {
                ioResult = 0;
                return new StreamWriter(fileName, false);
            }
            catch (IOException)
            {
                ioResult = 5;
            }
            catch (System.UnauthorizedAccessException)
            {
                ioResult = 5;
            }
            catch (System.ArgumentException)
            {
                ioResult = 2;
            }
            return null;
        }
    }

    /// <summary>The unit function Printer() of the printers unit, as Printer.Printer().</summary>
    public abstract class PrintersUnit
    {
        public static TPrinter Printer()
        {
            return Borland.Vcl.Units.Printers.Printer();
        }
    }

    public sealed class Printer : PrintersUnit
    {
        private Printer()
        {
        }
    }
}
