/*
 * Swaps the X and Z values of every point in a 3D grid series on demand, keeping its Y values and
 * palette. A nested factory supplies the editor class name, descriptions and new instances, and
 * its static constructor creates one factory object and forces the tool's own static setup to run.
 * Transpose reads the series set through the Series property, builds the swapped points in a
 * temporary grid series, then copies them back.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.System;
namespace TeeTransposeTool
{
/*
  TGridTransposeTool tool
*/
	[Borland.Delphi.TUnitName("TeeTransposeTool")]
	public class TGridTransposeTool : TeEngine.TTeeCustomTool
	{
		[CLSCompliant(false),System.Runtime.InteropServices.ComVisible(false)]
		public class GridTransposeToolFactory : TeEngine.TTeeCustomTool.TeeTool
		{
			public GridTransposeToolFactory()
			{
				this.FInstanceTypeHandle = typeof(TGridTransposeTool).TypeHandle;
				this.FClassParent = TeeTool.BaseToolClass;
			}
			
			static GridTransposeToolFactory()
			{
				TGridTransposeTool.GridTransposeToolFactory.cqh = new TGridTransposeTool.GridTransposeToolFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGridTransposeTool).TypeHandle);
			}
			
			
			protected internal override string GetEditorClass()
			{
				return "TGridTransposeToolEdit";
			}
			
			
			public override string Description()
			{
				return TeeProCo.Units.TeeProCo.TeeMsg_GridTranspose;
			}
			
			
			public override string LongDescription()
			{
				return TeeProCo.Units.TeeProCo.TeeMsg_GridTranspDesc;
			}
			
			
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TGridTransposeTool(AOwner);
			}
			
		}
		
		static TGridTransposeTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TeeTransposeTool).TypeHandle);
		}
		
		public TGridTransposeTool(System.ComponentModel.Component AOwner) : base(AOwner)
		{}
		
		
		/// <summary>
		/// Does nothing unless the tool is Active and a series has been set.
		/// </summary>
		public void Transpose()
		{
			TeeSurfa.TCustom3DGridSeries srcSeries;
			int t;
			TeeSurfa.TCustom3DGridSeries tmpSeries;
	        TeeSurfa.TGridPalette[] tmpPalette = null;
	        int pc, n, t1;
	        if (Active & (FSeries != null)) {
	          tmpSeries = new TeeSurfa.TCustom3DGridSeries(null);
	          try {
	            srcSeries = FSeries;
	            t1 = srcSeries.XValues.Count - 1;
	            // Each point is added with its Z and X swapped, so (x=2, y=5, z=7) becomes (x=7,
	            // y=5, z=2).
	            for (t = 0; t <= t1; t++) {
	              tmpSeries.AddXYZ(srcSeries.ZValues.get_Value(t), srcSeries.YValues.get_Value(t), srcSeries.XValues.get_Value(t));
	            }
	            // A missing palette counts as zero entries, which gives an empty array and skips
	            // the copy loop.
	            pc = FSeries.Palette != null ? FSeries.Palette.Length : 0;
	            tmpPalette = new TeeSurfa.TGridPalette[pc<0 ? 0 : pc];
	for (int ix = 0; ix <= pc - 1; ix++)
	              ((TeeSurfa.TGridPalette[])tmpPalette)[ix] = FSeries.Palette[ix];
	            try {
	              // The palette entries are copied into a new array before AssignValues runs and
	              // are set back on the series after it.
	              FSeries.AssignValues(tmpSeries);
	              FSeries.Palette = tmpPalette;
	            }
	            finally {
	              tmpPalette = null;
	            }
	          } finally {
	            // The temporary series is freed even when copying fails.
	            tmpSeries.Free();
	          }
	        }
		}
		[Browsable(true),DefaultValue((short)(-1))]
		public bool Active
		{
			get
			{
				return base.Active;
			}
			set
			{
				base.Active = value;
			}
			
		}
		[Browsable(true)]
		public TeeSurfa.TCustom3DGridSeries Series
		{
			get
			{
				return FSeries;
			}
			set
			{
				FSeries = value;
			}
			
		}
	}
}
