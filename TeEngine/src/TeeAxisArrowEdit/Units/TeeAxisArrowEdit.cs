/*
 * Registers the axis arrow tool editor class with the VCL class registry, so that it can be found
 * by name when needed.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeAxisArrowEdit.Units
{

// TeeAxisArrowEdit
public sealed class TeeAxisArrowEdit
{
	// INITIALIZATION
	/// <summary>Initializes object</summary>
	static TeeAxisArrowEdit()
	{
		// The runtime invokes this once, on first use of the class, so the editor is registered
		// before anything references it.
		RegisterAxisArrowEditor();
	}
	
	/// <summary>Registers editors</summary>
	public static void RegisterAxisArrowEditor()
	{
		// AxisArrow Editor
		Classes.RegisterClass(TAxisArrowToolEditor.AxisArrowToolEditorRegistration.Prototype);
	}
}
}
