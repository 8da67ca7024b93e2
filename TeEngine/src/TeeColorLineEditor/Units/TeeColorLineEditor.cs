/*
 * Registers the color line tool editor class in the VCL class registry, making it available for
 * lookup by its class name.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeColorLineEditor.Units
{

// TeeColorLineEditor
public sealed class TeeColorLineEditor
{
	// INITIALIZATION
	/// <summary>Initializes object</summary>
	static TeeColorLineEditor()
	{
		// Runs a single time when the class is first touched, so the editor is registered
		// automatically.
		RegisterColorLineEditor();
	}
	
	/// <summary>Registers editors</summary>
	public static void RegisterColorLineEditor()
	{
		// ColorLine Editor
		Classes.RegisterClass(TColorLineToolEditor.ColorLineToolEditorRegistration.Prototype);
	}
}
}
