/*
 * Adds the bar join editor class to the VCL class registry, so that it can be found by name.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeBarJoinEditor.Units
{

// TeeBarJoinEditor
public sealed class TeeBarJoinEditor
{
	// INITIALIZATION
	/// <summary>Initializes object</summary>
	static TeeBarJoinEditor()
	{
		// Static initialization triggers the registration once, on first use, without any caller
		// having to request it.
		RegisterBarJoinEditor();
	}
	
	/// <summary>Registers editors</summary>
	public static void RegisterBarJoinEditor()
	{
		// BarJoin Edit
		Classes.RegisterClass(TBarJoinEditor.BarJoinEditorRegistration.Prototype);
	}
}
}
