/*
 * Declares a paint callback type whose handler receives the sender object and a TRect.
 */
namespace TeeDraw3D
{
	using Borland.Delphi;
	using Borland.Delphi.Events;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeProcs;
	using TeeTools;
	[TUnitName("TeeDraw3D")]
	public delegate void TDraw3DPaintEvent(object Sender, TRect ARect);
}
