/*
 * Groups a chart's back, left, bottom and right walls into one persistent object. The constructor
 * creates each wall for the chart, colours the left, bottom and right walls, and hides the right
 * one. Assigning a wall or a whole TChartWalls hands the value to the existing wall's Assign
 * instead of replacing the field. Size writes to all four walls, and Visible lives on the chart as
 * View3DWalls. The remaining members forward Delphi-style object and persistence calls to
 * TObjectHelper and TPersistentHelper.
 */
namespace Chart
{
	[Borland.Delphi.TUnitName("Chart")]
	public partial class TChartWalls : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Visibility is not stored here; it reads and writes the chart's View3DWalls flag.
		/// </summary>
		internal bool GetVisible()
		{
			bool Result;
			Result = FChart.View3DWalls;
			return Result;
		}
		
		/// <summary>
		/// Each wall setter passes Value to the existing wall's Assign, so FBack, FBottom, FLeft
		/// and FRight keep pointing at the walls created in the constructor.
		/// </summary>
		internal void SetBack(TChartBackWall Value)
		{
			Back.Assign(Value);
		}
		
		internal void SetBottom(TChartBottomWall Value)
		{
			Bottom.Assign(Value);
		}
		
		internal void SetLeft(TChartLeftWall Value)
		{
			Left.Assign(Value);
		}
		
		internal void SetRight(TChartRightWall Value)
		{
			Right.Assign(Value);
		}
		
		/// <summary>
		/// Size is write-only: there is no single value to read back, since each wall keeps its own
		/// Size.
		/// </summary>
		internal void SetSize(int Value)
		{
			Left.Size = Value;
			Right.Size = Value;
			Back.Size = Value;
			Bottom.Size = Value;
		}
		
		internal void SetVisible(bool Value)
		{
			FChart.View3DWalls = Value;
		}
		
		public TChartWalls(TCustomChart Chart)
		{
			Borland.Vcl.TPersistentHelper.Create(this);
			FChart = Chart;
			FBack = new TChartBackWall(FChart);
			FLeft = new TChartLeftWall(FChart);
			FLeft.InitColor((Borland.Vcl.TColor)8454143);
			FBottom = new TChartBottomWall(FChart);
			FBottom.InitColor(Borland.Vcl.TColors.clWhite);
			FRight = new TChartRightWall(FChart);
			TChartRightWall RightWall;
			RightWall = FRight;
			// The right wall starts hidden, matching DefaultValue(false) on
			// TChartRightWall.Visible; the back wall gets no InitColor call here.
			RightWall.Visible = false;
			RightWall.InitColor(Borland.Vcl.TColors.clSilver);
		}
		/// <summary>
		/// Frees the four walls once; Disposed_ turns later calls into no-ops. FChart is not freed
		/// here.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FBack.Free();
				FBottom.Free();
				FLeft.Free();
				FRight.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// A TChartWalls source is copied wall by wall through the property setters, each ending in
		/// the matching wall's Assign; any other source goes to TPersistentHelper.Assign.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TChartWalls)
			{
				TChartWalls SourceWalls;
				SourceWalls = Source as TChartWalls;
				Back = SourceWalls.Back;
				Bottom = SourceWalls.Bottom;
				Left = SourceWalls.Left;
				Right = SourceWalls.Right;
			}
			else
			{
				Borland.Vcl.TPersistentHelper.Assign(this, Source);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TChartBackWall Back
		{
			get
			{
				TChartBackWall Result = FBack;
				return Result;
			}
			set
			{
				SetBack(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TChartBottomWall Bottom
		{
			get
			{
				TChartBottomWall Result = FBottom;
				return Result;
			}
			set
			{
				SetBottom(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TChartLeftWall Left
		{
			get
			{
				TChartLeftWall Result = FLeft;
				return Result;
			}
			set
			{
				SetLeft(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TChartRightWall Right
		{
			get
			{
				TChartRightWall Result = FRight;
				return Result;
			}
			set
			{
				SetRight(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int Size
		{
			set
			{
				SetSize(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Visible
		{
			get
			{
				bool Result = GetVisible();
				return Result;
			}
			set
			{
				SetVisible(value);
			}
		}
		/// <summary>
		/// These static helpers take a ChartWallsFactory as Self and forward class-level queries,
		/// such as name, parent and inheritance checks, to TObjectHelper.
		/// </summary>
		public static string ClassName(TChartWalls.ChartWallsFactory Self)
		{
			string Result = Borland.Delphi.TObjectHelper.ClassName(Self);
			return Result;
		}
		
		public static bool ClassNameIs(TChartWalls.ChartWallsFactory Self, string Name)
		{
			bool Result = Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		public static Borland.Delphi.ClassReference ClassParent(TChartWalls.ChartWallsFactory Self)
		{
			Borland.Delphi.ClassReference Result = Borland.Delphi.TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		public static System.Type ClassInfo(TChartWalls.ChartWallsFactory Self)
		{
			System.Type Result = Borland.Delphi.TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		public static bool InheritsFrom(TChartWalls.ChartWallsFactory Self, Borland.Delphi.ClassReference AClass)
		{
			bool Result = Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		public static System.Reflection.MemberInfo MethodAddress(TChartWalls.ChartWallsFactory Self, string AName)
		{
			System.Reflection.MemberInfo Result = Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		public static string MethodName(TChartWalls.ChartWallsFactory Self, System.Reflection.MemberInfo ACode)
		{
			string Result = Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}
		/// <summary>
		/// The explicit IPersistent members route to the protected virtual methods, so subclass
		/// overrides are honored when called through the interface.
		/// </summary>
		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo( Dest);
		}
		
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
		}
		void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties( Filer);
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return Borland.Vcl.TPersistentHelper.GetOwner(this);
		}
		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		public virtual string GetNamePath()
		{
			return Borland.Vcl.TPersistentHelper.GetNamePath(this);
		}
		
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		public Borland.Delphi.ClassReference ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		public object FieldAddress(string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class ChartWallsFactory : Borland.Delphi.ClassReference
		{
			public ChartWallsFactory()
			{
				FInstanceTypeHandle = typeof(TChartWalls).TypeHandle;
			}
			#region Static constructor
			/// <summary>
			/// Stores the single factory instance in cdo and runs TChartWalls' class constructor.
			/// </summary>
			static ChartWallsFactory() {
				cdo = new TChartWalls.ChartWallsFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartWalls).TypeHandle);
			}
			#endregion
			
			/// <summary>
			/// Unlike the shape factories, creating walls needs the owning chart, which the
			/// constructor stores as FChart.
			/// </summary>
			public virtual object CreateInstance(TCustomChart Chart)
			{
				object Result;
				Result = new TChartWalls(Chart);
				return Result;
			}
		}
		
		
		static TChartWalls()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
		}
	}
}
