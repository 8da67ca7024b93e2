/*
 * Registers the annotation tool editor class with the VCL class registry, so that it can later be
 * looked up by its name.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeAnnToolEdit.Units
{

// TeeAnnToolEdit
public sealed class TeeAnnToolEdit
{
	// INITIALIZATION
	/// <summary>Initializes object</summary>
	static TeeAnnToolEdit()
	{
		// The static constructor runs once, before the class is first used, so the registration
		// happens without an explicit call.
		RegisterAnnotationToolEditor();
	}
	
	/// <summary>Registers editors</summary>
	public static void RegisterAnnotationToolEditor()
	{
		// Annotation Edit
		Classes.RegisterClass(TAnnotationToolEdit.AnnotationToolEditFactoryBase.Prototype);
	}
}
}
