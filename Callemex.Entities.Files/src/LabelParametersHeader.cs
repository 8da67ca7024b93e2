/*
 * Plain settable container for one label's name, font name, size and style, color index, type,
 * position and background transparency, with no checks.
 */
namespace Callemex.Entities.Files
{
    public class LabelParametersHeader
    {
        public LabelParametersHeader()
        {

        }

        public string LabelName { get; set; }

        public string FontName { get; set; }

        public float FontSize { get; set; }

        public int FontStyle { get; set; }

        public int ColorIndex { get; set; }

        public int LabelType { get; set; }

        public int LabelPosition { get; set; }

        public int BGTransparency { get; set; }
    }
}
