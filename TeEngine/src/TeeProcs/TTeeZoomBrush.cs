/*
 * A chart brush for the zoom rectangle that redeclares Color and Style with their own designer
 * default values. Reads and writes still go to the base brush. The constructor passes the change
 * handler on, so edits reach the owner.
 */
namespace TeeProcs
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using TeeConvert;
    using TeCanvas;

    [Borland.Delphi.TUnitName("TeeProcs")]
    public sealed class TTeeZoomBrush : TChartBrush
    {
        [Browsable(true)]
        [DefaultValue(16777215)]
        public new TColor Color
        {
            get
            {
                TColor result;
                result = base.Color;
                return result;
            }
            set
            {
				base.Color = value;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)1)]
        public new TBrushStyle Style
        {
            get
            {
                TBrushStyle result;
                result = base.Style;
                return result;
            }
            set
            {
                base.Style = value;
            }
        }

        static TTeeZoomBrush()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
        }

        public TTeeZoomBrush([In] TNotifyEvent OnChangeEvent)
            :
                base(OnChangeEvent)
        {
        }
    }
}
