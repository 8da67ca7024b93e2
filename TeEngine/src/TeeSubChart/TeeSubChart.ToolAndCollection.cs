/*
 * Embeds extra charts inside a parent chart and draws them there. After the parent finishes
 * drawing, the tool paints each subchart in its collection into that subchart's Bounds rectangle
 * on the parent's reference canvas. While the tool is active, mouse down, move and up events are
 * passed to each subchart whose bounds contain the point, in index order. Passing stops at the
 * first subchart that cancels its own mouse handling or is zooming or panning, and the parent's
 * mouse handling is then cancelled too. The tool creates and owns the collection of subcharts, and
 * the nested factory classes create the tool and the collection by type.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162

namespace TeeSubChart {
	using TeEngine;
	using Borland.Vcl;
	using TeCanvas;
	using System.Runtime.CompilerServices;
	[Borland.Delphi.TUnitName("TeeSubChart")]
	public partial class TSubChartTool : TeEngine.TTeeCustomTool {
		/// <summary>
		/// Copies the given items into the existing FCharts instead of keeping the passed
		/// collection, so the tool stays the only owner of FCharts, which Dispose frees.
		/// </summary>
		internal void SetCharts([System.Runtime.InteropServices.In()] TChartCollection Value) {
			FCharts.Assign((System.MarshalByRefObject) Value);
		}
		
		/// <summary>
		/// The base handler runs first; subcharts are painted only while the tool is Active and
		/// only on cteAfterDraw, so they land on top of the finished parent chart.
		/// </summary>
		protected internal override void ChartEvent(TChartToolEvent AEvent) {
			base.ChartEvent(AEvent);
			
			// Paint subcharts inside their Bounds rectangle:
			if (Active && (((TChartToolEvent) (AEvent)) == TChartToolEvent.cteAfterDraw)) {
				for (int i = 0, last = (Charts.Count - 1); i <= last; i += 1) {
					TSubChart tmp = Charts[i];
					
					// Buffering is switched off before every draw so the subchart paints straight
					// onto the canvas passed to Draw below.
					tmp.Chart.BufferedDisplay = false;
					
					// Subcharts are drawn in index order, so where two Bounds rectangles overlap,
					// the later subchart covers the earlier one.
					tmp.Chart.Draw(ParentChart.Canvas.ReferenceCanvas, tmp.Bounds);
				}
			}
		}
		
		/// <summary>
		/// When active, the base mouse handler is never called; each subchart that contains the
		/// point gets the event instead.
		/// </summary>
		protected internal override void ChartMouseEvent(TChartMouseEvent AEvent, TMouseButton Button, TShiftState Shift, int X, int Y) {
			if (Active) {
				for (int i = 0, last = (Charts.Count - 1); i <= last; i += 1) {
					TSubChart tmp = Charts[i];
					
					// Send mouse event to the contained subchart if mouse is inside its area:
					TPoint tmpP;
					TRect tmpR = tmp.Bounds;
					// X and Y are parent-chart coordinates, and they are forwarded unchanged, so
					// the subchart receives parent coordinates and not coordinates relative to its
					// Bounds.
					tmpP.X = X;
					tmpP.Y = Y;
					if (Borland.Vcl.Units.Types.PtInRect(tmpR, tmpP)) {
						// The subchart shares the parent's reference canvas so its mouse handling
						// works on the same canvas it was drawn onto.
						tmp.Chart.Canvas.ReferenceCanvas = ParentChart.Canvas.ReferenceCanvas;
						
						// Other event kinds are not forwarded, but the cancel check below still
						// runs for them.
						switch (AEvent) {
							case TChartMouseEvent.cmeDown:
								tmp.FChart.MouseDown(Button, Shift, X, Y);
								break;
							case TChartMouseEvent.cmeMove:
								tmp.FChart.MouseMove(Shift, X, Y);
								break;
							case TChartMouseEvent.cmeUp:
								tmp.FChart.MouseUp(Button, Shift, X, Y);
								break;
						}
						
                        // Cancel the main mouse event if the subchart is doing Zoom or Pan operation:
                        ParentChart.CancelMouse = !tmp.FChart.CancelMouse
                                                  && !tmp.FChart.Zoom.Active    // Zoom operation
                                                  && !tmp.FChart.IPanning.Active   // panning operation
                                              ? false
                                              : true;
                        
                        // CancelMouse is true when the subchart cancelled its own mouse handling
                        // or is zooming or panning; the loop then stops, so later subcharts under
                        // the same point get nothing.
                        if (ParentChart.CancelMouse) {
                            break;
                        }
					}
				}
			} else {
				// The parent's normal tool mouse handling only runs while the tool is inactive.
				base.ChartMouseEvent(AEvent, Button, Shift, X, Y);
			}
		}
		
		protected internal override void SetParentChart([System.Runtime.InteropServices.In()] TeEngine.TCustomAxisPanel Value) {
			base.SetParentChart(Value);
			
			// Repaints so the subcharts show up on the newly attached parent.
			Repaint();
		}
		
		public TSubChartTool(System.ComponentModel.Component AOwner):base(AOwner) {
			// The item factory makes every Add() on the collection create a TSubChart, which Get
			// and AddChart depend on.
			FCharts = new TChartCollection(this, TSubChart.SubChartFactory.SubChartInstance);
		}
		
		public override void Dispose() {
			// Disposed_ makes a second Dispose do nothing, so the collection is freed at most
			// once.
			if ( ! Disposed_) {
				FCharts.Free();
				
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public override void Assign(System.MarshalByRefObject Source) {
			if ((object) Source is TSubChartTool) {
				TSubChartTool tmp = ((object) Source is TSubChartTool) ? (TSubChartTool) (object) Source : null;
				
				// Goes through the Charts setter and therefore SetCharts, so items are copied with
				// Assign and not shared between the two tools.
				Charts = tmp.Charts;
			}
			
			base.Assign(Source);
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(((short) (-1)))]
		public new bool Active {
			get {
				bool result = base.Active;
				
				return result;
			}
			set {
				base.Active = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TChartCollection Charts {
			get {
				TChartCollection result = FCharts;
				
				return result;
			}
			set {
				SetCharts(value);
			}
		}
		
		/// <summary>
		/// Forces the unit's static initialization to run before the type is first used.
		/// </summary>
		static TSubChartTool() {
			RuntimeHelpers.RunClassConstructor(typeof(TeeSubChart.Units.TeeSubChart).TypeHandle);
		}
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class SubChartToolClass : TeEngine.TTeeCustomTool.TeeTool {
			/// <summary>
			/// Ties this factory to TSubChartTool and chains it to the base tool factory.
			/// </summary>
			public SubChartToolClass():base() {
				FInstanceTypeHandle = typeof(TSubChartTool).TypeHandle;
				FClassParent = TeEngine.TTeeCustomTool.TeeTool.Instance;
			}
			
			/// <summary>
			/// Registers this factory as the tool instance when the class is first touched.
			/// </summary>
			static SubChartToolClass() {
				ToolInstance = new TeeSubChart.TSubChartTool.SubChartToolClass();
				RuntimeHelpers.RunClassConstructor(typeof(TeeSubChart.TSubChartTool).TypeHandle);
			}
			
			protected internal override string GetEditorClass() {
				string result = "TSubChartEditor";
				
				return result;
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner) {
				object result = new TSubChartTool(AOwner);
				
				return result;
			}
			
			public override string Description() {
				string result = TeeProCo.Units.TeeProCo.TeeMsg_SubChartTool;
				
				return result;
			}
			
			public override string LongDescription() {
				string result = TeeProCo.Units.TeeProCo.TeeMsg_SubChartDesc;
				
				return result;
			}
		}
	}
	
	[Borland.Delphi.TUnitName("TeeSubChart")]
	public class TChartCollection : Borland.Vcl.TOwnedCollection {
		/// <summary>
		/// The cast uses as, so an item that is not a TSubChart comes back as null.
		/// </summary>
		internal TSubChart Get(int Index) {
			TSubChart result = base.get_Items(Index) as TSubChart;
			
			return result;
		}
		
		internal void Put(int Index, [System.Runtime.InteropServices.In()] TSubChart Value) {
			this.set_Items(Index, Value);
		}
		
		public Chart.TChart AddChart([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue("")] string AName) {
			// Add() goes through the item factory given to the constructor, so the new item is a
			// TSubChart; its inner chart is returned after it gets AName.
			Chart.TChart result = ( (TSubChart) Add()).Chart;
			
			result.Name = AName;
			
			return result;
		}
		
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		public TSubChart this[int Index] {
			get {
				TSubChart result = Get(Index);
				
				return result;
			}
			set {
				Put(Index, value);
			}
		}
		
		static TChartCollection() {
			RuntimeHelpers.RunClassConstructor(typeof(TeeSubChart.Units.TeeSubChart).TypeHandle);
		}
		
		public TChartCollection(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass):base(AOwner, ItemClass) {
		}
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class ChartCollectionClass : Borland.Vcl.TOwnedCollection.OwnedCollectionFactory {
			/// <summary>
			/// Ties this factory to TChartCollection and chains it to the owned-collection factory.
			/// </summary>
			public ChartCollectionClass():base() {
				FInstanceTypeHandle = typeof(TChartCollection).TypeHandle;
				FClassParent = Borland.Vcl.TOwnedCollection.OwnedCollectionFactory.Instance;
			}
			
			static ChartCollectionClass() {
				CollectionInstance = new TeeSubChart.TChartCollection.ChartCollectionClass();
				RuntimeHelpers.RunClassConstructor(typeof(TeeSubChart.TChartCollection).TypeHandle);
			}
			
			/// <summary>
			/// Builds a collection for the given owner with the given item class.
			/// </summary>
			public virtual object CreateInstance(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass) {
				object result = new TChartCollection(AOwner, ItemClass);
				
				return result;
			}
		}
	}
}
