/*
 * A view event with no fields of its own, so only its type tells it apart from other TTeeEvent
 * objects.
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
    public sealed class TTeeView3DEvent : TTeeEvent
    {
        static TTeeView3DEvent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
        }
    }
}
