using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace TeEngine
{
	[TUnitName("TeEngine")]
	public sealed class TChartCustomAxes : Borland.Vcl.TOwnedCollection
	{
		/// <summary>
		/// The as cast yields null for an item that is not a TChartAxis.
		/// </summary>
		internal TChartAxis Get(int Index)
		{
			var result = base.get_Items(Index) as TChartAxis;
			return result;
		}
		
		/// <summary>
		/// Copies Value into the item already at Index through Assign. The stored item and the
		/// collection's count stay the same.
		/// </summary>
		internal void Put(int Index, [In] TChartAxis Value)
		{
			this[Index].Assign(Value);
		}
		
		/// <summary>
		/// Re-calculates axes Minimum and Maximum values for all collection axes 
		/// that have the same assigned master axes.
		/// </summary>
		/// <param name="Axis">The axis.</param>
		/// <remarks>
		/// When a secondary axes scale changes due to a change in data or panning the 
		/// other axes with the same master axes will not update so the chart will be 
		/// drawn inconsistently. To ensure that any axes that use the scale use the 
		/// same master axes as the current axes call this method with the reference 
		/// to the master axes.
		/// </remarks>
		/// <example>
		/// <code>
		/// procedure TSecondaryAxisForm.Chart1ScaleChange(Sender: TObject);
		/// begin
		///   Chart1.Axes.ResetScales(Chart1.Axes.Bottom);
		/// end;
		/// </code>
		/// </example>
		public void ResetScales(TChartAxis Axis)
		{
			int I;
			{
				// With an empty collection Stop is -1 and the loop body never runs. Stop is raised
				// by one so the do-while covers 0 to Count-1. For example, Count 3 gives Stop 3
				// and visits 0, 1 and 2.
				var Stop = (int)(this.Count - 1);
				I = 0;
				if(Stop >= I) {
					Stop++;
					do {
						var Master = this[I].FMaster;
						// Only axes whose master equals Axis take its Minimum and Maximum. All
						// other axes keep their scale, including Axis itself when it sits in the
						// collection without being its own master.
						if((object.Equals(Master, Axis))) {
							this[I].SetMinMax(Axis.Minimum, Axis.Maximum);
						}
						I++;
					} while(I != Stop);
				}
			}
		}
		
			
	#region "Generated .NET for Delphi implementation"
		
		
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		public new TChartAxis this[int Index]
		{
			get { var result = this.Get(Index); return result; }
			[param: In]
			set { this.Put(Index, value); }
		}
		
		static TChartCustomAxes() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
		}
		
		public TChartCustomAxes(MarshalByRefObject AOwner, [TAliasTypeAttribute(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass) : base(AOwner, ItemClass)
		{
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new class ChartCustomAxesClassRef : Borland.Vcl.TOwnedCollection.OwnedCollectionFactory
		{
			static ChartCustomAxesClassRef() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChartCustomAxes).TypeHandle);
			}
			public ChartCustomAxesClassRef() : base()
			{
				this.FInstanceTypeHandle = typeof(TChartCustomAxes).TypeHandle;
				this.FClassParent = Borland.Vcl.TOwnedCollection.OwnedCollectionFactory.__nb235c1e93c71e7796b98d39c;
			}
			static ChartCustomAxesClassRef SingletonInstance = new ChartCustomAxesClassRef();
			
			public virtual object CreateInstance(MarshalByRefObject AOwner, [TAliasTypeAttribute(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass)
				{ return new TChartCustomAxes(AOwner, ItemClass); }
		}
		
	#endregion
	
	} /* TChartCustomAxes */
}
