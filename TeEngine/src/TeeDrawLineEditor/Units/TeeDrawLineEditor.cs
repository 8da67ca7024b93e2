/*
 * Registers the draw line editor class with the VCL class registry, so that it can be found by
 * name later.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeDrawLineEditor.Units
{

// TeeDrawLineEditor
public sealed class TeeDrawLineEditor
{
	// INITIALIZATION
	/// <summary>Initializes object</summary>
	static TeeDrawLineEditor()
	{
		// The static constructor performs the registration once, on first use of the class, with
		// no explicit call needed.
		RegisterDrawLineEditor();
	}
	
	/// <summary>Registers editors</summary>
	public static void RegisterDrawLineEditor()
	{
		// DrawLine Editor
		Classes.RegisterClass(TDrawLineEdit.DrawLineEditRegistration.Prototype);
	}
}
}
