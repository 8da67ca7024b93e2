/*
 * A chart tool that gives the parent chart an anti-aliasing canvas it owns and, after the chart
 * has drawn, runs its filter list over that canvas's bitmap. Setting AntiAlias creates the canvas
 * on first use, switches its mode and calls CheckParentCanvas. CheckParentCanvas installs the
 * canvas on the chart once the tool is active, anti-aliasing is on and a parent chart is set.
 * SetActive and SetParentChart repeat that check. Filters are streamed through a custom
 * FilterItems property.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Runtime;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Units;
using TeCanvas;
using TeeAntiAlias.Units;
using TeeEdiGrad.Units;
using TeeFilters.Units;
using TeeFiltersEditor.Units;
using TeeProCo.Units;
using TeEngine;
using TeeShadow.Units;
using TeExport;

namespace TeeAntiAlias
{
	[TUnitName("TeeAntiAlias")]
	public partial class TAntiAliasTool : TTeeCustomTool
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class AntiAliasToolInfo : TTeeCustomTool.TeeTool
		{
			
			public AntiAliasToolInfo()
			{
				FInstanceTypeHandle = typeof(TAntiAliasTool).TypeHandle;
				FClassParent = TTeeCustomTool.TeeTool.Instance;
				
			}
			
			protected internal override string GetEditorClass()
			{
				string result = "TAntiAliasEditor";
				return result;
			}
			
			public override object CreateTool(Component AOwner)
			{
				object result = new TAntiAliasTool(AOwner);
				return result;
			}
			
			public override string Description()
			{
				string result = TeeProCo.Units.TeeProCo.TeeMsg_AntiAlias;
				return result;
			}
			
			public override string LongDescription()
			{
				string result = TeeProCo.Units.TeeProCo.TeeMsg_AntiAliasDesc;
				return result;
			}
			
			static AntiAliasToolInfo()
			{
				// Creates the singleton Instance, then forces TAntiAliasTool's static constructor
				// to run, which in turn initialises the TeeAntiAlias unit.
				Instance = new TAntiAliasTool.AntiAliasToolInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TAntiAliasTool).TypeHandle);
			}
		}
		[Browsable(false)]
		public TAntiAliasCanvas Canvas
		{
			get
			{
				TAntiAliasCanvas result = FCanvas;
				return result;
			}
		}
		internal void CheckParentCanvas()
		{
			// This only installs the canvas and never removes it: turning anti-aliasing off leaves
			// FCanvas on the chart with its mode set to aaNo.
			if (Active && AntiAlias && ParentChart != null && !Object.Equals(ParentChart.Canvas, FCanvas))
			{
				ParentChart.Canvas = FCanvas;
			}
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		new public bool Active
		{
			get
			{
				bool result = base.Active;
				return result;
			}
			set
			{
				base.Active = value;
			}
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool AntiAlias
		{
			get
			{
				bool result = GetAntiAlias();
				return result;
			}
			[param: In]
			set
			{
				SetAntiAlias(value);
			}
		}
		
		internal bool FiltersStored()
		{
			bool result;
			// A null or empty list makes FiltersStored false, so DefineProperties writes no
			// FilterItems entry.
			if (FFilters != null && FFilters.Count > 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		public TFilterItems Filters
		{
			get
			{
				TFilterItems result = FFilters;
				return result;
			}
			set
			{
				SetFilters(value);
			}
		}
		
		public bool stored_Filters()
		{
			// Filters is always reported as not stored, because the list is streamed as
			// FilterItems through DefineProperties instead.
			bool result = false;
			return result;
		}
		
		public TAntiAliasTool(Component AOwner) : base(AOwner)
		{
			FFilters = new TFilterItems(this, TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter);
			// This creates the canvas straight away, but with no parent chart yet nothing is
			// installed until SetParentChart runs.
			AntiAlias = true;
		}
		
		public override void Dispose()
		{
			if (!Disposed_)
			{
				if (FCanvas != null)
				{
					// While the chart still draws with this canvas, it is unlinked from the tool
					// and left to the chart rather than freed.
					if (ParentChart != null && Object.Equals(ParentChart.Canvas, FCanvas))
					{
						FCanvas.ITool = null;
						FCanvas = null;
					}
					else
					{
						object @object = FCanvas;
						// FreeAndNil needs an object reference, so the field is copied out and
						// cast back, leaving FCanvas null.
						SysUtils.FreeAndNil(ref @object);
						FCanvas = @object as TAntiAliasCanvas;
					}
				}
				FFilters.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public Borland.Vcl.TBitmap Bitmap()
		{
			Borland.Vcl.TBitmap result;
			// Returns null when there is no chart or its canvas is not a TTeeCanvas3D.
			if (ParentChart != null && ParentChart.Canvas is TTeeCanvas3D)
			{
				result = (ParentChart.Canvas as TTeeCanvas3D).Bitmap;
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		protected internal override void ChartEvent(TChartToolEvent AEvent)
		{
			base.ChartEvent(AEvent);
			// Filters run only on the Applied event, and only when the list is non-empty and a
			// bitmap exists.
			if (AEvent == TChartToolEvent.Applied && FFilters.Count > 0 && Bitmap() != null)
			{
				Filters.ApplyTo(Bitmap());
			}
		}
		
		private bool FAntiAliasOn;
		
		internal bool GetAntiAlias()
		{
			bool result;
			if (FCanvas == null || !FAntiAliasOn)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}
		
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineProperty("FilterItems", new TReaderProc(ReadFilters), new TWriterProc(WriteFilters), FiltersStored());
		}
		
		internal void ReadFilters(TReader Reader)
		{
			TeCanvas.TTeePicture.ReadFilters(TeCanvas.TTeePicture.TeePictureFactory.Instance, Reader, Filters);
		}
		
		internal void SetFilters([In] TFilterItems Value)
		{
			FFilters.Assign(Value);
		}
		
		/// <summary>
		/// Deactivating the tool turns anti-aliasing off; activating it restores the chosen setting.
		/// </summary>
		protected internal override void SetActive(bool Value)
		{
			base.SetActive(Value);
			bool Wanted = FAntiAliasOn;
			// SetAntiAlias overwrites FAntiAliasOn, so the wanted value is put back. For example,
			// with AntiAlias true, deactivating sets the canvas to aaNo, yet FAntiAliasOn stays
			// true and reactivating restores aaYes.
			SetAntiAlias(Active && Wanted);
			FAntiAliasOn = Wanted;
		}
		
		internal void SetAntiAlias([In] bool Value)
		{
			FAntiAliasOn = Value;
			// The canvas is created even when Value is false, so later calls can just switch its
			// mode.
			if (FCanvas == null)
			{
				FCanvas = new TAntiAliasCanvas();
				FCanvas.ITool = this;
			}
			if (Value)
			{
				FCanvas.AntiAlias = TAntiAlias.aaYes;
			}
			else
			{
				FCanvas.AntiAlias = TAntiAlias.aaNo;
			}
			CheckParentCanvas();
		}
		
		protected internal override void SetParentChart([In] TCustomAxisPanel Value)
		{
			base.SetParentChart(Value);
			CheckParentCanvas();
		}
		
		internal void WriteFilters(TWriter Writer)
		{
			TeCanvas.TTeePicture.WriteFilters(TeCanvas.TTeePicture.TeePictureFactory.Instance, Writer, Filters);
		}
		static TAntiAliasTool()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeAntiAlias.Units.TeeAntiAlias).TypeHandle);
		}
	}
}
