/*
 * Registers the page number tool and its editor when the class is first initialized, and undoes
 * the tool registration at finalization. The static constructor runs the dependent units' class
 * constructors, registers Finalization, and then calls RegisterPageNumTool. Registration does
 * three things: it registers the editor class, adds the tool factory to the chart tool registry,
 * and publishes that factory in Chart.TeePageNumToolClass. Finalization reverses the last two
 * steps in the opposite order but leaves the editor class registered.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
 
namespace TeePageNumTool.Units
{

public sealed class TeePageNumTool
{
static TeePageNumTool()
{
	RuntimeHelpers.RunClassConstructor(typeof(TeePageNumTool).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeAnnToolEdit.Units.TeeAnnToolEdit).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
	// Finalization is registered before RegisterPageNumTool runs, so the tool added below has a
	// matching removal.
	Borland.Delphi.Units.System.RegisterFinalization(new _FinalizeHandler(Finalization));
RegisterPageNumTool();
}
#region Type Definitions

private static class PageNumToolEditHolder
	{
		private static TPageNumToolEdit TPageNumToolEdit;
	}

#endregion Type Definitions
#region Methods

public static void Finalization()
{
// TeePageNumToolClass is cleared before the tool is unregistered, so the shared field never points
// at a factory that has been removed from the registry.
Chart.Units.Chart.TeePageNumToolClass = null;
TeEngine.TTeeCustomTool.TeeTool[] initVar0_Ds = new TeEngine.TTeeCustomTool.TeeTool[1];
initVar0_Ds[0] = TPageNumTool.PageNumToolFactory.Instance;
Chart.Units.Chart.UnRegisterTeeTools(initVar0_Ds);
}

public static void RegisterPageNumTool()
{
// The editor class is registered first, before the tool itself is registered and published.
Borland.Vcl.Units.Classes.RegisterClass(TPageNumToolEdit.PageNumToolEditRegistry.Instance);
// RegisterTeeTools takes an array, so the single factory is wrapped in a one-element array.
TeEngine.TTeeCustomTool.TeeTool[] initVar1_Ds = new TeEngine.TTeeCustomTool.TeeTool[1];
initVar1_Ds[0] = TPageNumTool.PageNumToolFactory.Instance;
Chart.Units.Chart.RegisterTeeTools(initVar1_Ds);
// Publishing the factory in the Chart unit's shared TeePageNumToolClass field lets the Chart unit
// reach the tool through that field. Finalization resets the field to null.
Chart.Units.Chart.TeePageNumToolClass = TPageNumTool.PageNumToolFactory.Instance;
}

#endregion Methods
}
}
