namespace TeeSurfa
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Runtime.Versioning;
	using System.Security.Permissions;
	using Borland.Delphi;
	
	using Borland.Vcl;
	using TeEngine;
	using TeeProcs;
	using TeeSpline;
	using Point = Borland.Vcl.TPoint;


/*##############################################################################

                      CLASS OVERVIEW  (Delphi)

TContourLevels = class(TOwnedCollection)
protected
  function Get(Index: Integer): TContourLevel;
  procedure Put(Index: Integer; const Value: TContourLevel);
public
  function AddLevel(const Value:Double; Color:TColor):TContourLevel;
  function Clicked(x,y:Integer; var SegmentIndex,PointIndex:Integer):Integer;
  property Items[Index: Integer]: TContourLevel read Get write Put; default;
end;

TSmoothPoints = class(TPersistent)
private
  procedure SetActive(const Value: Boolean);
  procedure SetInterpolate(const Value: Boolean);
public
  Constructor Create(Parent:TChartSeries);
  procedure Assign(Source: TPersistent); override;
  function Calculate(const P:Array of TPoint):TArray<TPoint>;
published
  property Active:Boolean read FActive write SetActive default False;
  property Interpolate:Boolean read FInterpolate write SetInterpolate default False;
end;
				
##############################################################################*/
	/// <summary>
	/// Handles spline interpolation
	/// </summary>
	[TUnitNameAttribute("TeeSurfa")]
	public partial class TSmoothPoints : MarshalByRefObject, IPersistent
	{
		
		internal void SetActive([In] bool Value)
		{
			TCustomChartElement Series = this.ISeries;
			if (this.FActive != Value)
			{
				this.FActive = Value;
				Series.Repaint();
			}
		}
		
		internal void SetInterpolate([In] bool Value)
		{
			TCustomChartElement Series = this.ISeries;
			if (this.FInterpolate != Value)
			{
				this.FInterpolate = Value;
				Series.Repaint();
			}
		}
		
		public TSmoothPoints(TChartSeries Parent) : base()
		{
			TPersistentHelper.Create(this);
			this.ISeries = Parent;
			this.Factor = 4;
		}
		
		public virtual void Assign(MarshalByRefObject Source)
		{
			TSmoothPoints SourcePoints = Source as TSmoothPoints;
			if (SourcePoints != null)
			{
				this.FActive = SourcePoints.FActive;
				this.FInterpolate = SourcePoints.FInterpolate;
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}
		
		/// <summary>
		/// Interpolate a spline  
		/// </summary>
		/// <remarks>
		/// Returns the points of a spline curve built from P, using Factor points per input point.
		/// </remarks>
		public TPoint[] Calculate([In] params TPoint[] P)
		{
			TPoint[] result;
			TBSpline Sp = new TBSpline();
			try
			{
				int Count = P != null ? P.Length : 0;
				for (int t = 0; t < Count; t++)
				{
					Sp.AddPoint(P[ t ].X, P[ t ].Y);
					Sp.set_Knuckle(t, false);
				}
				Sp.Interpolated = this.Interpolate;
				Sp.Fragments = Count * this.Factor;
				int Fragments = Sp.Fragments;
				result = new TPoint[Math.Max(Fragments + 1, 0)];
				double Step = 1d / Fragments;
				for (int t = 0; t <= Fragments; t++)
				{
					TVertex v = Sp.Value(t * Step);
					result[ t ].X = (int)(long)Math.Round(v.X);
					result[ t ].Y = (int)(long)Math.Round(v.Y);
				}
			}
			finally
			{
				Sp.Free();
			}
			return result;
		}
		
		/// <summary>
		/// Whether to apply the spline function  
		/// </summary>
		/// <remarks>
		/// Draws a Spline curve when Active is True.
		/// Default is False, draws normal lines or curves.
		/// </remarks>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Active
		{
			get
			{
				bool result = this.FActive;
				return result;
			}
			
			[param: In]
			set
			{
				SetActive(value);
			}
		}
		
		/// <summary>
		/// Interpolate spline through the Y values  
		/// </summary>
		/// <remarks>
		/// Draws curve through the Y values.
		/// If False, draws curve outside of the values (not passing through the actual Y values).
		/// </remarks>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Interpolate
		{
			get
			{
				bool result = this.FInterpolate;
				return result;
			}
			
			[param: In]
			set
			{
				SetInterpolate(value);
			}
		}
		
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void IPersistent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		
		MarshalByRefObject IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(TSmoothPoints.SmoothPointsFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TSmoothPoints.SmoothPointsFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(TSmoothPoints.SmoothPointsFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TSmoothPoints.SmoothPointsFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TSmoothPoints.SmoothPointsFactory Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TSmoothPoints.SmoothPointsFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(TSmoothPoints.SmoothPointsFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TSmoothPoints()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeSurfa.Units.TeeSurfa).TypeHandle);
		}
		
		#region Nested type: SmoothPointsFactory
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class SmoothPointsFactory : ClassReference
		{
			public SmoothPointsFactory() : base()
			{
				FInstanceTypeHandle = typeof(TSmoothPoints).TypeHandle;
			}
			
			static SmoothPointsFactory()
			{
				Instance = new SmoothPointsFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TSmoothPoints).TypeHandle);
			}
			
			public virtual object CreateSmoothPoints(TChartSeries Parent)
			{
				object result = new TSmoothPoints(Parent);
				return result;
			}
		}
		
		#endregion
	}
}
