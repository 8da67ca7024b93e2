using System;
using System.Drawing;
using System.Linq;

namespace FENVITEC.IP.Drawing
{
    /// <summary>The program's numbered colours, as names that Color.FromName knows.</summary>
    public static class TColorHelper
    {
        /// <summary>
        /// The colour of each number: the VCL's sixteen standard colours (black, maroon, green,
        /// olive, navy, purple, teal, grey, silver, red, lime, yellow, blue, fuchsia, aqua, white),
        /// then the other named web colours in the order .NET lists them.
        /// </summary>
        public static readonly string[] TIPColorNamesNET = BuildNames();

        private static string[] BuildNames()
        {
            var standard = new[] { "Black", "Maroon", "Green", "Olive", "Navy", "Purple", "Teal", "Gray", "Silver", "Red", "Lime", "Yellow", "Blue", "Fuchsia", "Aqua", "White" };
            var web = Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
                .Select(Color.FromKnownColor).Where(c => !c.IsSystemColor && c.A == 255).Select(c => c.Name);
            return standard.Concat(web.Except(standard)).ToArray();
        }
    }
}
