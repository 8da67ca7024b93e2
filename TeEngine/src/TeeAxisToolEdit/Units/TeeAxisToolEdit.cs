/*
 * Registers the axis tool editor class in the VCL class registry, which makes it available for
 * lookup by class name.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeAxisToolEdit.Units
{

// TeeAxisToolEdit
public sealed class TeeAxisToolEdit
{
	// INITIALIZATION
	/// <summary>Initializes object</summary>
	static TeeAxisToolEdit()
	{
		// Called exactly once by the runtime on first access to the class, which makes
		// registration automatic.
		RegisterAxisToolEditor();
	}
	
	/// <summary>Registers editors</summary>
	public static void RegisterAxisToolEditor()
	{
		// Axis Editor
		Classes.RegisterClass(TAxisToolEditor.AxisToolEditorBase.Prototype);
	}
}
}
