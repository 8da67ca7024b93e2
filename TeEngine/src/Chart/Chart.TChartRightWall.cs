/*
 * Defines the right wall of a chart's 3D walls, a TChartWall that adds no behavior of its own. It
 * re-declares Color, Picture and Visible only to forward them to the base wall and attach designer
 * attributes. The get_, set_ and stored_ methods for Color also pass straight through. The nested
 * factory builds right walls and names the wall factory held in cdq as its parent.
 */
namespace Chart
{
	[Borland.Delphi.TUnitName("Chart")]
	public partial class TChartRightWall : Chart.TChartWall
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class ChartRightWallFactory : TChartWall.ChartWallFactory
		{
			public ChartRightWallFactory()
			{
				FInstanceTypeHandle = typeof(TChartRightWall).TypeHandle;
				FClassParent = TChartWall.ChartWallFactory.cdq;
			}
			#region Static constructor
			/// <summary>
			/// Stores the single factory instance in cdp, then forces TChartRightWall's class
			/// constructor to run.
			/// </summary>
			static ChartRightWallFactory() {
				cdp = new TChartRightWall.ChartRightWallFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartRightWall).TypeHandle);
			}
			#endregion
			
			public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
			{
				object Result;
				Result = new TChartRightWall(AOwner);
				return Result;
			}
			
			public virtual object CreateInstance()
			{
				object Result;
				Result = new TChartRightWall();
				return Result;
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
		public Borland.Vcl.TColor get_Color()
		{
			Borland.Vcl.TColor Result = base.Color;
			return Result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Color(Borland.Vcl.TColor Value)
		{
			base.Color = Value;
		}
		public bool stored_Color()
		{
			bool Result = base.stored_Color();
			return Result;
		}
		[System.ComponentModel.Browsable(true)]
		public TeeProcs.TBackImage Picture
		{
			get
			{
				TeeProcs.TBackImage Result = base.Picture;
				return Result;
			}
			set
			{
				base.Picture = value;
			}
		}
		/// <summary>
		/// DefaultValue(false) agrees with TChartWalls, whose constructor hides the right wall
		/// right after creating it.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Browsable(true)]
		public bool Visible
		{
			get
			{
				bool Result = base.Visible;
				return Result;
			}
			set
			{
				base.Visible = value;
			}
		}
		
		static TChartRightWall()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
		}
		
		public TChartRightWall(TeeProcs.TCustomTeePanel AOwner) : base(AOwner)
		{
		}

        public TChartRightWall()
		{
		}
	}
}
