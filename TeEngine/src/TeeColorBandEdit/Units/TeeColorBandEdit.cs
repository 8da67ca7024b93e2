/*
 * Registers the color band tool editor class with the VCL class registry, so that it can be looked
 * up by name.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeColorBandEdit.Units
{

// TeeColorBandEdit
public sealed class TeeColorBandEdit
{
	// INITIALIZATION
	/// <summary>Initializes object</summary>
	static TeeColorBandEdit()
	{
		// The runtime calls this static constructor once, before first use, so registration needs
		// no explicit call.
		RegisterColorBandEditor();
	}
	
	/// <summary>Registers editors</summary>
	public static void RegisterColorBandEditor()
	{
		// ColorBand Editor
		Classes.RegisterClass(TColorBandToolEditor.ColorBandToolEditorRegistration.Prototype);
	}
}
}
