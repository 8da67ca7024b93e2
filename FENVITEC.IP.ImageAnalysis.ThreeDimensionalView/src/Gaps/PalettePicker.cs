/*
 * Fills the palette list for a 3-D view and selects the palette file named in that view's drawing
 * settings whenever a view is assigned.
 */
using System.ComponentModel;
using FENVITEC.IP.Charting.Helpers;

namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.Misc
{
    /// <summary>The palette files beside the program, with the palette of the 3-D view selected.</summary>
    public class PalettePicker : PaletteSelector
    {
        private ThreeDimensionalView threeDimensionalView;

        /// <summary>
        /// Hidden from the property grid and from designer-generated code, so the view can only be
        /// set in code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ThreeDimensionalView ThreeDimensionalView
        {
            get { return threeDimensionalView; }
            set
            {
                threeDimensionalView = value;
                // A null view, or one not yet set up, is still stored, but the list is left as it
                // was.
                if (value != null && value.IsThreeDimensionalViewSetup())
                    PopulatePaletteCombo(value.ThreeDimensionalViewSettings.DrawingSettings.PaletteSettings.FileName);
            }
        }
    }
}
