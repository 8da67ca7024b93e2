/*
 * Holds a chart subclass whose Invalidate repaints ILink instead of itself. It also holds the
 * editor for polar grid series. That editor reuses the polar series editor, puts a centered check
 * box in place of the close check box, and embeds a grid 3D editor in the palette tab.
 */
namespace TeePolarGrid {
	using System;
	using System.ComponentModel;
	using TeePolarEditor;
	using TeeGriEd;
	using TeeProcs;
	using Borland.Delphi;
	using Borland.Vcl;
	using TeEngine;
	using Chart;
	using TeePolarGrid;
	using System.Runtime.InteropServices;
	partial class TSpecialChart : TCustomChart {
		/// <summary>
		/// With ILink null, the invalidation is dropped.
		/// </summary>
		public override void Invalidate() {
			if (ILink != null) {
				ILink.Repaint();
			}
		}
		static TSpecialChart() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePolarGrid.Units.TeePolarGrid).TypeHandle);
		}
		public TSpecialChart(Component AOwner) : base(AOwner) {
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeePolarGrid")]
	public class TPolarGridEditor : TPolarSeriesEditor {
		public TTabSheet TabPalette;
		public TCheckBox CBCentered;
		public void FormShow(Object Sender) {
			base.FormShow(Sender);
			// CBCentered takes CBClose's vertical position on the form, and CBClose is hidden.
			CBCentered.Top = CBClose.Top;
			CBClose.Hide();
			TGrid3DSeriesEditor G3D = new TGrid3DSeriesEditor(null);
			G3D.Panel1.Hide();
			if (Polar != null) {
				// The grid editor is embedded only when a series is set, and it works on that
				// series' I3D object.
				TeePenDlg.Units.TeePenDlg.AddFormTo(G3D, TabPalette, ((object)Polar as TPolarGridSeries).I3D);
				TeeProcs.Units.TeeProcs.TeeTranslateControl(G3D);
				CBCentered.Checked = ((object)Polar as TPolarGridSeries).Centered;
			}
		}
		public void CBCenteredClick(Object Sender) {
			((object)Polar as TPolarGridSeries).Centered = CBCentered.Checked;
		}
		static TPolarGridEditor() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePolarGrid.Units.TeePolarGrid).TypeHandle);
		}
		public TPolarGridEditor(Component AOwner) : base(AOwner) {
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TPolarGridEditor(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a) {
		}
	}
} // TeePolarGrid
