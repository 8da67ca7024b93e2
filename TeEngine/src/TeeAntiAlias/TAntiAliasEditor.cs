/*
 * Backs the editor dialog for an anti-alias chart tool. FormShow takes the tool from the form's
 * Tag and copies its AntiAlias flag into the checkbox, and clicking the checkbox writes the flag
 * back. The button renders the chart to a bitmap and opens a filters editor on that bitmap and the
 * tool's Filters. Every handler checks or uses the Tool field that FormShow sets, so the form must
 * be shown before the button is used.
 */
namespace TeeAntiAlias
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	[Borland.Delphi.TUnitName("TeeAntiAlias")]
	public partial class TAntiAliasEditor : TForm
	{
		public TButton Button1;
		public TCheckBox CBAnti;

		public void Button1Click(object Sender)
		{
			TGraphic tmp;
			tmp = null;
			bool Changed = false;
			bool OldChartAuto = Tool.ParentChart.AutoRepaint;
			// Turns auto-repaint off for the whole edit so changes to the filters don't redraw the
			// chart before the editor closes; the outer finally restores the old setting.
			Tool.ParentChart.AutoRepaint = false;
			try
			{
				bool WasActive = Tool.Active;
				// The tool is switched off while the bitmap is taken, so the snapshot shows the
				// chart without the tool's effect; the chart is redrawn afterwards only if the
				// tool was active.
				Tool.Active = false;
				try
				{
					tmp = Tool.ParentChart.TeeCreateBitmap();
				}
				finally
				{
					Tool.Active = WasActive;
					if (WasActive)
						Tool.ParentChart.Draw();
				}
				try
				{
					Changed = TeeFiltersEditor.Units.TeeFiltersEditor.ShowFiltersEditor(this, tmp, Tool.Filters);
				}
				finally
				{
					// The snapshot is freed even if the editor throws.
					tmp.Free();
				}
			}
			finally
			{
				Tool.ParentChart.AutoRepaint = OldChartAuto;
				// Repaints only when the editor reported a change.
				if (Changed)
					Tool.Repaint();
			}
		}

		public void FormShow(object Sender)
		{
			Tool = Tag as TAntiAliasTool;
			if (Tool != null)
				CBAnti.Checked = Tool.AntiAlias;
		}

		public void CBAntiClick(object Sender)
		{
			if (Tool != null)
				Tool.AntiAlias = CBAnti.Checked;
		}

		public TAntiAliasEditor(Component AOwner) : base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TAntiAliasEditor(Component AOwner,
			[DefaultParameterValue(0)]int Dummy,
			[In][DefaultParameterValue(default(TCustomForm.CreateOptions))]TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
