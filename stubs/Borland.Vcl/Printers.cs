// Stand-in for the VCL.NET runtime (unit Printers): the application's printer, whose canvas
// holds the font that printed text takes.
namespace Borland.Vcl
{
    public class TPrinter
    {
        public TPrinter()
        {
            Canvas = new TCanvas();
        }

        public TCanvas Canvas { get; private set; }
    }
}

namespace Borland.Vcl.Units
{
    public static class Printers
    {
        private static readonly TPrinter printer = new TPrinter();

        /// <summary>The one printer of the application.</summary>
        public static TPrinter Printer()
        {
            return printer;
        }
    }
}
