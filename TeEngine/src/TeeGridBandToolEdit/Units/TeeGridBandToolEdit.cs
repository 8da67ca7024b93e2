/*
 * Registers the grid band tool editor class when this class is first used; unlike the function
 * units, it queues no exit procedure and unregisters nothing.
 */
namespace TeeGridBandToolEdit.Units
{
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeeAxisToolEdit.Units;
	using TeCanvas.Units;
	using TeePenDlg.Units;
	using TeeProcs.Units;
	using TeeDraw3D.Units;
	using TeeTools.Units;
	using TeeEdiGrad.Units;
	using TeeBrushDlg.Units;

	public sealed class TeeGridBandToolEdit
	{
		static TeeGridBandToolEdit()
		{
			RegisterGridBandEditor();
		}
		public static void RegisterGridBandEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TGridBandToolEdit.GridBandToolEditFactory.Instance);
		}
	}
}
