/*
 * Carries a mouse event to listeners: its kind, the button, the shift-key state and the X, Y
 * position.
 */
namespace TeeProcs
{
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using TeeConvert;
    using TeCanvas;

    [Borland.Delphi.TUnitName("TeeProcs")]
    public sealed class TTeeMouseEvent : TTeeEvent
    {
        public TTeeMouseEventKind Event;
        public TMouseButton Button;
        public TShiftState Shift;
        public int X;
        public int Y;

        static TTeeMouseEvent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
        }
    }
}
