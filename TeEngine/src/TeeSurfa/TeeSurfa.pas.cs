namespace TeeSurfa
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Runtime.Versioning;
	using System.Security.Permissions;
	using Borland.Delphi;
	
	using Borland.Vcl;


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
	/// Collection of TContourLevel items  
	/// </summary>
	[TUnitNameAttribute("TeeSurfa")]
	public partial class TContourLevels : TOwnedCollection
	{
		
		/// <summary>
		/// Returns the contour level at 'Index'  
		/// </summary>
		internal TContourLevel Get(int Index)
		{
			TContourLevel result = base.get_Items(Index) as TContourLevel;
			return result;
		}
		
		internal void Put(int Index, [In] TContourLevel Value)
		{
			this[ Index ].Assign(Value);
		}
		
		/// <summary>
		/// Adds a new contour to the collection  
		/// </summary>
		public TContourLevel AddLevel([In] double Value, TColor Color)
		{
			TContourLevel result = this.Add() as TContourLevel;
			result.FUpTo = Value;
			result.FColor = Color;
			return result;
		}
		
		/// <summary>
		/// Returns contour level associated to point x,y  
		/// </summary>
		/// <remarks>
		/// <para>Returns the index of the contour that contains a segment that
		/// passes through screen point x,y.</para>
		/// <para>If no contour contains a segment passing through x,y, then
		/// result value is -1</para>
		/// <para>Related parameters are SegmentIndex and PointIndex too.</para>
		/// </remarks>
		public int Clicked(int x, int y, ref int SegmentIndex, ref int PointIndex)
		{
			int StopFor = this.Count - 1;
			for (int t = 0; t <= StopFor; t++)
			{
				if (this[ t ].Clicked(x, y, ref SegmentIndex, ref PointIndex))
				{
					return t;
				}
			}
			return -1;
		}
		
		/// <summary>
		/// Contour collection items  
		/// </summary>
		[IndexerName("Items")]
		[Browsable(false)]
		public new TContourLevel this[int Index]
		{
			get
			{
				return Get(Index);
			}
			
			[param: In]
			set
			{
				Put(Index, value);
			}
		}
		
		static TContourLevels()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeSurfa.Units.TeeSurfa).TypeHandle);
		}
		
		public TContourLevels(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.CollectionItemClass))] TCollectionItem.CollectionItemClass ItemClass) : base(AOwner, ItemClass)
		{
		}
		
		#region Nested type: ContourLevelsFactory
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class ContourLevelsFactory : TOwnedCollection.OwnedCollectionFactory
		{
			public ContourLevelsFactory() : base()
			{
				FInstanceTypeHandle = typeof(TContourLevels).TypeHandle;
				FClassParent = TOwnedCollection.OwnedCollectionFactory.Instance;
			}
			
			static ContourLevelsFactory()
			{
				Instance = new ContourLevelsFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TContourLevels).TypeHandle);
			}
			
			public virtual object CreateContourLevels(MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.CollectionItemClass))] TCollectionItem.CollectionItemClass ItemClass)
			{
				object result = new TContourLevels(AOwner, ItemClass);
				return result;
			}
		}
		
		#endregion
	}
}
