/*
 * A chart pen for the zoom rectangle whose Color is stored only when it differs from DefaultColor.
 * For example, when Color equals DefaultColor, stored_Color returns false and the colour is left
 * out. The get_Color and set_Color accessors pass straight through to the base pen.
 */
namespace TeeProcs
{
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using TeeConvert;
    using TeCanvas;

	[Borland.Delphi.TUnitName("TeeProcs")]
	public class TTeeZoomPen : TChartPen
	{
 		/// <summary>
 		/// The colour that counts as unchanged; it is compared with the current Color when deciding
 		/// what to store.
 		/// </summary>
 		public TColor DefaultColor;

        internal bool IsColorStored()
        {
            bool result;
			result = (Color!=DefaultColor);
            return result;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public new TColor get_Color()
        {
            TColor result;
			result = base.Color;
            return result;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public new void set_Color(TColor Value)
        {
			base.Color = Value;  
        }

        public bool stored_Color()
        {
            bool result;
            result = IsColorStored();
            return result;
        }

        static TTeeZoomPen()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
        }

        public TTeeZoomPen([In] TNotifyEvent OnChangeEvent)
            :
                base(OnChangeEvent)
        {
        }
	}
}
