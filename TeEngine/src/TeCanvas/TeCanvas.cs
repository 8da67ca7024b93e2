/*
 * Builds one factory object for each of several pen, button, combo box, image filter, panel, event
 * and list classes in the TeCanvas, TeeFilters and TeeProcs namespaces. Each outer class nests a
 * factory that derives from its base class's factory, so the factories form a hierarchy parallel
 * to the classes. FClassParent links each factory to its parent's factory, and FInstanceTypeHandle
 * records which type it produces. A factory's creation method constructs a new instance of the
 * outer class from the owner, collection or change handler it is given. Each factory's static
 * constructor first stores a new instance in Default and then forces the outer type's static
 * initialization.
 */
namespace TeCanvas
{
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.System;
	using Borland.Delphi.Classes;
	using TeeProcs;
	
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TDarkGrayPen : TChartPen
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class DarkGrayPenFactory : TChartPen.ChartPenFactory
		{
			/// <summary>
			/// Passes OnChangeEvent unchanged to the TDarkGrayPen constructor. No null check
			/// happens here, so whatever a null handler means is decided by that constructor. The
			/// result is typed object, so callers cast it to TChartPen or TDarkGrayPen before use.
			/// </summary>
			public virtual object CreateInstance(Borland.Vcl.TNotifyEvent OnChangeEvent)
			{
				System.Object result = default(System.Object);
				result = new TDarkGrayPen(OnChangeEvent);
				return result;
			}
			
			/// <summary>
			/// Every factory constructor in this file follows this shape. FInstanceTypeHandle names
			/// the concrete type this factory produces. FClassParent points at the factory of the
			/// outer class's base class, here TChartPen, mirroring TDarkGrayPen : TChartPen. If the
			/// outer class's base changes, the factory's base type and this parent link change
			/// together, or the two hierarchies stop matching.
			/// </summary>
			public DarkGrayPenFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TDarkGrayPen).TypeHandle;
				// The parent is whatever ChartPenFactory.Default holds at the moment this
				// constructor runs. The reference is copied once, so a later reassignment of that
				// field does not update this link.
				FClassParent = TChartPen.ChartPenFactory.Default;
			}
			
			/// <summary>
			/// A static constructor runs once per type per AppDomain, on first use of
			/// DarkGrayPenFactory. Default is assigned before RunClassConstructor is called. Any
			/// read of Default made during TDarkGrayPen's own static initialization therefore
			/// already sees this instance. RunClassConstructor does nothing if that initializer has
			/// already run.
			/// </summary>
			static DarkGrayPenFactory()
			{
				Default = new DarkGrayPenFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDarkGrayPen).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TWhitePen : TChartPen
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class WhitePenFactory : TChartPen.ChartPenFactory
		{
			/// <summary>
			/// Same construction path as DarkGrayPenFactory, but the result is a TWhitePen. The
			/// change handler is again handed through untouched.
			/// </summary>
			public virtual object CreateInstance(Borland.Vcl.TNotifyEvent OnChangeEvent)
			{
				System.Object result = default(System.Object);
				result = new TWhitePen(OnChangeEvent);
				return result;
			}
			
			/// <summary>
			/// The parent link goes to TChartPen's factory, not to DarkGrayPenFactory, because
			/// TWhitePen derives directly from TChartPen. The two pens are siblings in both
			/// hierarchies.
			/// </summary>
			public WhitePenFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TWhitePen).TypeHandle;
				FClassParent = TChartPen.ChartPenFactory.Default;
			}
			
			/// <summary>
			/// Same order as the other factories: publish Default first, then run TWhitePen's type
			/// initializer.
			/// </summary>
			static WhitePenFactory()
			{
				Default = new WhitePenFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWhitePen).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TTeeButton : Borland.Vcl.TButton
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TeeButtonFactory : Borland.Vcl.TButton.ButtonFactoryBase
		{
			/// <summary>
			/// Overrides CreateTeeButton from ButtonFactoryBase and builds a TTeeButton owned by
			/// AOwner. AOwner is a System.ComponentModel.Component and is passed on without checks.
			/// </summary>
			public override object CreateTeeButton(System.ComponentModel.Component AOwner)
			{
				System.Object result = default(System.Object);
				result = new TTeeButton(AOwner);
				return result;
			}
			
			public TeeButtonFactory() 
				: base()
			{
				// FInstanceTypeHandle is set again in each derived factory's constructor after
				// base() has run. The most derived factory's assignment is the one that remains on
				// the object.
				FInstanceTypeHandle = typeof(TTeeButton).TypeHandle;
				// This factory is the link between VCL's TButton factory and the button classes
				// declared here. ButtonColorFactory builds its own chain on top of it.
				FClassParent = Borland.Vcl.TButton.ButtonFactoryBase.Default;
			}
			
			/// <summary>
			/// Publishes the TTeeButton factory before TTeeButton's static initializer is forced.
			/// ButtonColorFactory's constructor later reads TeeButtonFactory.Default as its parent.
			/// </summary>
			static TeeButtonFactory()
			{
				Default = new TeeButtonFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeButton).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TButtonColor : TTeeButton
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ButtonColorFactory : TTeeButton.TeeButtonFactory
		{
			/// <summary>
			/// Overrides the same CreateTeeButton slot as TeeButtonFactory. For example, code
			/// holding a TeeButtonFactory reference that actually points to a ButtonColorFactory
			/// gets a TButtonColor back, not a plain TTeeButton.
			/// </summary>
			public override object CreateTeeButton(System.ComponentModel.Component AOwner)
			{
				System.Object result = default(System.Object);
				result = new TButtonColor(AOwner);
				return result;
			}
			
			public ButtonColorFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TButtonColor).TypeHandle;
				// Walking FClassParent from a ButtonColorFactory reaches TeeButtonFactory.Default
				// and then Borland.Vcl.TButton.ButtonFactoryBase.Default. That path matches
				// TButtonColor : TTeeButton : TButton.
				FClassParent = TTeeButton.TeeButtonFactory.Default;
			}
			
			/// <summary>
			/// Runs after TeeButtonFactory's static members are usable, because the base class's
			/// type initialization runs first.
			/// </summary>
			static ButtonColorFactory()
			{
				Default = new ButtonColorFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TButtonColor).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TComboFlat : Borland.Vcl.TComboBox
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ComboFlatFactory : Borland.Vcl.TComboBox.ComboBoxFactoryBase
		{
			/// <summary>
			/// Overrides CreateComboFlat and returns a new TComboFlat owned by AOwner. The result
			/// is typed object, so callers cast it to TComboFlat or TComboBox.
			/// </summary>
			public override object CreateComboFlat(System.ComponentModel.Component AOwner)
			{
				System.Object result = default(System.Object);
				result = new TComboFlat(AOwner);
				return result;
			}
			
			public ComboFlatFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TComboFlat).TypeHandle;
				// TComboFlat derives directly from the VCL TComboBox, so its parent link is the
				// combo box factory's Default.
				FClassParent = Borland.Vcl.TComboBox.ComboBoxFactoryBase.Default;
			}
			
			/// <summary>
			/// Default is set before TComboFlat's type initializer is forced, the same order used
			/// by every factory in this file.
			/// </summary>
			static ComboFlatFactory()
			{
				Default = new ComboFlatFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TComboFlat).TypeHandle);
			}
		}
	}
}
namespace TeeFilters
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.System;
	using Borland.Delphi.Classes;
	using TeCanvas;
	using TeeProcs;
	using TeePolygon;
	using TeeTypes;
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TInvertFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class InvertFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			/// <summary>
			/// Reads the display text from TeeConst.Units.TeeConst.TeeMsg_Invert on every call.
			/// Nothing is cached in the factory, so a change to that value shows up in the next
			/// call. The empty-string initialization is always overwritten before return.
			/// </summary>
			public override string Description()
			{
				string result = "";
				result = TeeConst.Units.TeeConst.TeeMsg_Invert;
				return result;
			}
			
			/// <summary>
			/// Filter factories take the TCollection argument instead of an owner component. It is
			/// passed unchanged to the TInvertFilter constructor.
			/// </summary>
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				result = new TInvertFilter(Collection);
				return result;
			}
			
			public InvertFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TInvertFilter).TypeHandle;
				// Filters that derive straight from TTeeFilter take their parent link from
				// TeeFilterFactory.DefaultFilter, not from a field named Default as the other
				// chains do. A new direct TTeeFilter subclass would follow this same pattern.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			/// <summary>
			/// Publishes this factory, then forces TInvertFilter's static constructor. Calling
			/// RunClassConstructor again later has no effect.
			/// </summary>
			static InvertFilterFactory()
			{
				Default = new InvertFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInvertFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TGrayScaleFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class GrayScaleFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// Same pattern as InvertFilterFactory. The text comes from TeeMsg_GrayScale and is
				// read fresh on each call.
				result = TeeConst.Units.TeeConst.TeeMsg_GrayScale;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TGrayScaleFilter tied to the given collection. No other setup happens
				// in the factory.
				result = new TGrayScaleFilter(Collection);
				return result;
			}
			
			public GrayScaleFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TGrayScaleFilter).TypeHandle;
				// TGrayScaleFilter is a direct TTeeFilter subclass, so its parent is
				// DefaultFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static GrayScaleFilterFactory()
			{
				Default = new GrayScaleFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGrayScaleFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TMosaicFilter : TAmountFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class MosaicFilterFactory : TAmountFilter.AmountFilterFactory
		{
			/// <summary>
			/// TMosaicFilter derives from TAmountFilter, so this factory sits under
			/// AmountFilterFactory. Here CreateInstance is declared before Description; the member
			/// order has no effect.
			/// </summary>
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				result = new TMosaicFilter(Collection);
				return result;
			}
			
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Mosaic.
				result = TeeConst.Units.TeeConst.TeeMsg_Mosaic;
				return result;
			}
			
			public MosaicFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TMosaicFilter).TypeHandle;
				// The parent is AmountFilterFactory.Default, which makes a three-level chain. From
				// MosaicFilterFactory, FClassParent leads to AmountFilterFactory.Default. That
				// factory's FClassParent, set in its own constructor, is
				// TeeFilterFactory.DefaultFilter.
				FClassParent = TAmountFilter.AmountFilterFactory.Default;
			}
			
			static MosaicFilterFactory()
			{
				Default = new MosaicFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMosaicFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TAmountFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class AmountFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			/// <summary>
			/// Creates a plain TAmountFilter, so the common base of the amount-based filters can
			/// also be instantiated through its factory.
			/// </summary>
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				result = new TAmountFilter(Collection);
				return result;
			}
			
			public AmountFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TAmountFilter).TypeHandle;
				// AmountFilterFactory is itself a direct TTeeFilter factory, so it links to
				// DefaultFilter like the single-level filters.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			/// <summary>
			/// The Default stored here is what the Mosaic, Brightness, Contrast and GammaCorrection
			/// factory constructors read as their FClassParent.
			/// </summary>
			static AmountFilterFactory()
			{
				Default = new AmountFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAmountFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TFlipFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class FlipFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// Returns the text held in TeeMsg_Flip. No formatting is applied here.
				result = TeeConst.Units.TeeConst.TeeMsg_Flip;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Builds a TFlipFilter for Collection.
				result = new TFlipFilter(Collection);
				return result;
			}
			
			public FlipFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TFlipFilter).TypeHandle;
				// TFlipFilter derives directly from TTeeFilter, so it links to DefaultFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static FlipFilterFactory()
			{
				Default = new FlipFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFlipFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TReverseFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ReverseFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Reverse.
				result = TeeConst.Units.TeeConst.TeeMsg_Reverse;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TReverseFilter, passing the collection through unchanged.
				result = new TReverseFilter(Collection);
				return result;
			}
			
			public ReverseFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TReverseFilter).TypeHandle;
				// TReverseFilter has a single-level chain up to DefaultFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static ReverseFilterFactory()
			{
				Default = new ReverseFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReverseFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TBrightnessFilter : TAmountFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class BrightnessFilterFactory : TAmountFilter.AmountFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// TBrightnessFilter is an amount filter; its text comes from TeeMsg_Brightness.
				result = TeeConst.Units.TeeConst.TeeMsg_Brightness;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TBrightnessFilter for the collection.
				result = new TBrightnessFilter(Collection);
				return result;
			}
			
			public BrightnessFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TBrightnessFilter).TypeHandle;
				// The parent is AmountFilterFactory.Default, not DefaultFilter, because
				// TBrightnessFilter derives from TAmountFilter.
				FClassParent = TAmountFilter.AmountFilterFactory.Default;
			}
			
			static BrightnessFilterFactory()
			{
				Default = new BrightnessFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBrightnessFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TContrastFilter : TAmountFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ContrastFilterFactory : TAmountFilter.AmountFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Contrast.
				result = TeeConst.Units.TeeConst.TeeMsg_Contrast;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TContrastFilter for the collection.
				result = new TContrastFilter(Collection);
				return result;
			}
			
			public ContrastFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TContrastFilter).TypeHandle;
				// TContrastFilter shares AmountFilterFactory.Default as its parent with the other
				// amount filters.
				FClassParent = TAmountFilter.AmountFilterFactory.Default;
			}
			
			static ContrastFilterFactory()
			{
				Default = new ContrastFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TContrastFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TColorFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ColorFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Color.
				result = TeeConst.Units.TeeConst.TeeMsg_Color;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TColorFilter for the collection.
				result = new TColorFilter(Collection);
				return result;
			}
			
			public ColorFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TColorFilter).TypeHandle;
				// TColorFilter is a direct TTeeFilter subclass, so it links to DefaultFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static ColorFilterFactory()
			{
				Default = new ColorFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TColorFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class THueLumSatFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class HueLumSatFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_HueLumSat.
				result = TeeConst.Units.TeeConst.TeeMsg_HueLumSat;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a THueLumSatFilter for the collection.
				result = new THueLumSatFilter(Collection);
				return result;
			}
			
			public HueLumSatFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(THueLumSatFilter).TypeHandle;
				// THueLumSatFilter links to DefaultFilter as a direct subclass of TTeeFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static HueLumSatFilterFactory()
			{
				Default = new HueLumSatFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THueLumSatFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TSharpenFilter : TeCanvas.TConvolveFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class SharpenFilterFactory : TeCanvas.TConvolveFilter.ConvolveFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// TSharpenFilter belongs to the TConvolveFilter branch; its text comes from
				// TeeMsg_Sharpen.
				result = TeeConst.Units.TeeConst.TeeMsg_Sharpen;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TSharpenFilter for the collection.
				result = new TSharpenFilter(Collection);
				return result;
			}
			
			public SharpenFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TSharpenFilter).TypeHandle;
				// The parent is ConvolveFilterFactory.Default, a factory of TeCanvas's
				// TConvolveFilter. Emboss and Soften use the same parent.
				FClassParent = TeCanvas.TConvolveFilter.ConvolveFilterFactory.Default;
			}
			
			static SharpenFilterFactory()
			{
				Default = new SharpenFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSharpenFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TGammaCorrectionFilter : TAmountFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class GammaCorrectionFilterFactory : TAmountFilter.AmountFilterFactory
		{
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TGammaCorrectionFilter, the fourth filter under TAmountFilter in this
				// file.
				result = new TGammaCorrectionFilter(Collection);
				return result;
			}
			
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_GammaCorrection.
				result = TeeConst.Units.TeeConst.TeeMsg_GammaCorrection;
				return result;
			}
			
			public GammaCorrectionFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TGammaCorrectionFilter).TypeHandle;
				// The parent is AmountFilterFactory.Default, matching TGammaCorrectionFilter :
				// TAmountFilter.
				FClassParent = TAmountFilter.AmountFilterFactory.Default;
			}
			
			static GammaCorrectionFilterFactory()
			{
				Default = new GammaCorrectionFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGammaCorrectionFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TEmbossFilter : TeCanvas.TConvolveFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class EmbossFilterFactory : TeCanvas.TConvolveFilter.ConvolveFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Emboss.
				result = TeeConst.Units.TeeConst.TeeMsg_Emboss;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TEmbossFilter for the collection.
				result = new TEmbossFilter(Collection);
				return result;
			}
			
			public EmbossFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TEmbossFilter).TypeHandle;
				// The parent is the convolve filter factory's Default, as with Sharpen and Soften.
				FClassParent = TeCanvas.TConvolveFilter.ConvolveFilterFactory.Default;
			}
			
			static EmbossFilterFactory()
			{
				Default = new EmbossFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEmbossFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TSoftenFilter : TeCanvas.TConvolveFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class SoftenFilterFactory : TeCanvas.TConvolveFilter.ConvolveFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// TSoftenFilter reports the TeeMsg_AntiAlias text, so the name shown for this
				// filter comes from that constant, not from a Soften message.
				result = TeeConst.Units.TeeConst.TeeMsg_AntiAlias;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TSoftenFilter for the collection.
				result = new TSoftenFilter(Collection);
				return result;
			}
			
			public SoftenFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TSoftenFilter).TypeHandle;
				// The parent is the convolve filter factory's Default.
				FClassParent = TeCanvas.TConvolveFilter.ConvolveFilterFactory.Default;
			}
			
			static SoftenFilterFactory()
			{
				Default = new SoftenFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSoftenFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TCropFilter : TResizeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class CropFilterFactory : TResizeFilter.ResizeFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// TCropFilter derives from TResizeFilter; its text comes from TeeMsg_Crop.
				result = TeeConst.Units.TeeConst.TeeMsg_Crop;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TCropFilter for the collection.
				result = new TCropFilter(Collection);
				return result;
			}
			
			public CropFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TCropFilter).TypeHandle;
				// The parent is ResizeFilterFactory.Default. TResizeFilter is declared later in
				// this file, but C# resolves the reference regardless of declaration order.
				FClassParent = TResizeFilter.ResizeFilterFactory.Default;
			}
			
			static CropFilterFactory()
			{
				Default = new CropFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCropFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TRotateFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class RotateFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TRotateFilter for the collection.
				result = new TRotateFilter(Collection);
				return result;
			}
			
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Rotate.
				result = TeeConst.Units.TeeConst.TeeMsg_Rotate;
				return result;
			}
			
			public RotateFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TRotateFilter).TypeHandle;
				// TRotateFilter is a direct TTeeFilter subclass, so it links to DefaultFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static RotateFilterFactory()
			{
				Default = new RotateFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRotateFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TMirrorFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class MirrorFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TMirrorFilter for the collection.
				result = new TMirrorFilter(Collection);
				return result;
			}
			
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Mirror.
				result = TeeConst.Units.TeeConst.TeeMsg_Mirror;
				return result;
			}
			
			public MirrorFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TMirrorFilter).TypeHandle;
				// TMirrorFilter links to DefaultFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static MirrorFilterFactory()
			{
				Default = new MirrorFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMirrorFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TTileFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TileFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TTileFilter for the collection.
				result = new TTileFilter(Collection);
				return result;
			}
			
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Tile.
				result = TeeConst.Units.TeeConst.TeeMsg_Tile;
				return result;
			}
			
			public TileFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TTileFilter).TypeHandle;
				// TTileFilter links to DefaultFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static TileFilterFactory()
			{
				Default = new TileFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTileFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TBevelFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class BevelFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TBevelFilter for the collection.
				result = new TBevelFilter(Collection);
				return result;
			}
			
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Bevel.
				result = TeeConst.Units.TeeConst.TeeMsg_Bevel;
				return result;
			}
			
			public BevelFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TBevelFilter).TypeHandle;
				// TBevelFilter links to DefaultFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static BevelFilterFactory()
			{
				Default = new BevelFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBevelFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TZoomFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ZoomFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a TZoomFilter for the collection.
				result = new TZoomFilter(Collection);
				return result;
			}
			
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Zoom.
				result = TeeConst.Units.TeeConst.TeeMsg_Zoom;
				return result;
			}
			
			public ZoomFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TZoomFilter).TypeHandle;
				// TZoomFilter links to DefaultFilter.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static ZoomFilterFactory()
			{
				Default = new ZoomFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TZoomFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TResizeFilter : TeCanvas.TTeeFilter
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ResizeFilterFactory : TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public override string Description()
			{
				string result = "";
				// The text comes from TeeMsg_Resize. CropFilterFactory overrides Description, so a
				// crop filter reports TeeMsg_Crop and not this text.
				result = TeeConst.Units.TeeConst.TeeMsg_Resize;
				return result;
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				System.Object result = default(System.Object);
				// Creates a plain TResizeFilter. CropFilterFactory overrides this method to
				// produce its subclass instead.
				result = new TResizeFilter(Collection);
				return result;
			}
			
			public ResizeFilterFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TResizeFilter).TypeHandle;
				// TResizeFilter derives directly from TTeeFilter, so its chain ends at
				// DefaultFilter. Crop filters reach DefaultFilter through this factory.
				FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static ResizeFilterFactory()
			{
				// The Default stored here is the object CropFilterFactory's constructor reads as
				// its parent.
				Default = new ResizeFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TResizeFilter).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeFilters")]
	public partial class TImageFiltered : Borland.Vcl.TImage
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ImageFilteredFactory : Borland.Vcl.TImage.ImageFactoryBase
		{
			/// <summary>
			/// TImageFiltered is a VCL TImage, not a TTeeFilter, so this factory takes an owner
			/// component instead of a collection. It overrides CreateImageFiltered from
			/// ImageFactoryBase.
			/// </summary>
			public override object CreateImageFiltered(System.ComponentModel.Component AOwner)
			{
				System.Object result = default(System.Object);
				result = new TImageFiltered(AOwner);
				return result;
			}
			
			public ImageFilteredFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TImageFiltered).TypeHandle;
				// The parent link is the VCL image factory's Default, so this chain never joins
				// the filter factories above.
				FClassParent = Borland.Vcl.TImage.ImageFactoryBase.Default;
			}
			
			static ImageFilteredFactory()
			{
				Default = new ImageFilteredFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TImageFiltered).TypeHandle);
			}
		}
	}
}
namespace TeeProcs
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.System;
	using Borland.Delphi.Classes;
	using TeCanvas;
	using TeePolygon;
	using TeeTypes;
	
	[Borland.Delphi.TUnitNameAttribute("TeeProcs")]
	public partial class TCustomPanelNoCaption : Borland.Vcl.TCustomPanel
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class CustomPanelNoCaptionFactory : Borland.Vcl.TCustomPanel.CustomPanelFactoryBase
		{
			/// <summary>
			/// Creates a TCustomPanelNoCaption owned by AOwner. CustomTeePanelFactory overrides
			/// this same method, so calls through this slot can also produce the more derived
			/// panel.
			/// </summary>
			public override object CreateCustomPanelNoCaption(System.ComponentModel.Component AOwner)
			{
				System.Object result = default(System.Object);
				result = new TCustomPanelNoCaption(AOwner);
				return result;
			}
			
			public CustomPanelNoCaptionFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TCustomPanelNoCaption).TypeHandle;
				// The parent is the VCL TCustomPanel factory's Default, matching
				// TCustomPanelNoCaption : TCustomPanel.
				FClassParent = Borland.Vcl.TCustomPanel.CustomPanelFactoryBase.Default;
			}
			
			static CustomPanelNoCaptionFactory()
			{
				Default = new CustomPanelNoCaptionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomPanelNoCaption).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeProcs")]
	public partial class TTeeEvent
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TeeEventFactory : Borland.Delphi.ClassReference
		{
			/// <summary>
			/// TTeeEvent has no base class beyond object, so its factory derives from
			/// Borland.Delphi.ClassReference directly. CreateTeeEvent is virtual so that the mouse
			/// and 3D view event factories can override it.
			/// </summary>
			public virtual object CreateTeeEvent()
			{
				System.Object result = default(System.Object);
				result = new TTeeEvent();
				return result;
			}
			
			/// <summary>
			/// Sets only FInstanceTypeHandle and leaves FClassParent untouched. This factory is the
			/// root of the event chain in this file.
			/// </summary>
			public TeeEventFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TTeeEvent).TypeHandle;
			}
			
			static TeeEventFactory()
			{
				Default = new TeeEventFactory();
				// The event factories derived below read this Default as their FClassParent when
				// they are constructed.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeEvent).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeProcs")]
	public partial class TCustomTeePanel : TCustomPanelNoCaption
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class CustomTeePanelFactory : TCustomPanelNoCaption.CustomPanelNoCaptionFactory
		{
			/// <summary>
			/// Overrides CreateCustomPanelNoCaption to return a TCustomTeePanel. A caller holding a
			/// CustomPanelNoCaptionFactory that is really this factory therefore gets the subclass.
			/// </summary>
			public override object CreateCustomPanelNoCaption(System.ComponentModel.Component AOwner)
			{
				System.Object result = default(System.Object);
				result = new TCustomTeePanel(AOwner);
				return result;
			}
			
			public CustomTeePanelFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TCustomTeePanel).TypeHandle;
				// FClassParent leads to CustomPanelNoCaptionFactory.Default, whose own parent is
				// the VCL panel factory. That matches TCustomTeePanel : TCustomPanelNoCaption :
				// TCustomPanel.
				FClassParent = TeeProcs.TCustomPanelNoCaption.CustomPanelNoCaptionFactory.Default;
			}
			
			static CustomTeePanelFactory()
			{
				Default = new CustomTeePanelFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomTeePanel).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeProcs")]
	public sealed partial class TTeeEventListeners : Borland.Vcl.TList
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TeeEventListenersFactory : Borland.Vcl.TList.ListFactoryBase
		{
			/// <summary>
			/// TTeeEventListeners is sealed and built with no arguments. This method is virtual on
			/// the factory even though no subclass of the list can exist.
			/// </summary>
			public virtual object CreateTeeEventListeners()
			{
				System.Object result = default(System.Object);
				result = new TTeeEventListeners();
				return result;
			}
			
			public TeeEventListenersFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TTeeEventListeners).TypeHandle;
				// The parent is the VCL TList factory's Default, because TTeeEventListeners
				// derives from TList.
				FClassParent = Borland.Vcl.TList.ListFactoryBase.Default;
			}
			
			static TeeEventListenersFactory()
			{
				Default = new TeeEventListenersFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeEventListeners).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeProcs")]
	public sealed partial class TTeeMouseEvent : TTeeEvent
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TeeMouseEventFactory : TTeeEvent.TeeEventFactory
		{
			/// <summary>
			/// Overrides CreateTeeEvent, so TeeMouseEventFactory hands out TTeeMouseEvent objects
			/// through the base event factory's slot.
			/// </summary>
			public override object CreateTeeEvent()
			{
				System.Object result = default(System.Object);
				result = new TTeeMouseEvent();
				return result;
			}
			
			public TeeMouseEventFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TTeeMouseEvent).TypeHandle;
				// The parent is TeeEventFactory.Default, giving a two-level chain that ends at the
				// root event factory.
				FClassParent = TeeProcs.TTeeEvent.TeeEventFactory.Default;
			}
			
			static TeeMouseEventFactory()
			{
				Default = new TeeMouseEventFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeMouseEvent).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeProcs")]
	public sealed partial class TTeeView3DEvent : TTeeEvent
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TeeView3DEventFactory : TTeeEvent.TeeEventFactory
		{
			/// <summary>
			/// Overrides CreateTeeEvent to produce a TTeeView3DEvent, a sibling of TTeeMouseEvent
			/// under TTeeEvent.
			/// </summary>
			public override object CreateTeeEvent()
			{
				System.Object result = default(System.Object);
				result = new TTeeView3DEvent();
				return result;
			}
			
			public TeeView3DEventFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TTeeView3DEvent).TypeHandle;
				// Like the mouse event factory, this links to TeeEventFactory.Default.
				FClassParent = TeeProcs.TTeeEvent.TeeEventFactory.Default;
			}
			
			static TeeView3DEventFactory()
			{
				Default = new TeeView3DEventFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeView3DEvent).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeProcs")]
	public partial class TTeeZoomPen : TeCanvas.TChartPen
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TeeZoomPenFactory : TeCanvas.TChartPen.ChartPenFactory
		{
			/// <summary>
			/// Builds a TTeeZoomPen and passes OnChangeEvent straight to its constructor, like the
			/// pen factories in TeCanvas.
			/// </summary>
			public virtual object CreateInstance(Borland.Vcl.TNotifyEvent OnChangeEvent)
			{
				System.Object result = default(System.Object);
				result = new TTeeZoomPen(OnChangeEvent);
				return result;
			}
			
			public TeeZoomPenFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TTeeZoomPen).TypeHandle;
				// TTeeZoomPen derives from TChartPen, so its parent is ChartPenFactory.Default,
				// the same parent the dark gray and white pen factories use.
				FClassParent = TeCanvas.TChartPen.ChartPenFactory.Default;
			}
			
			static TeeZoomPenFactory()
			{
				Default = new TeeZoomPenFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeZoomPen).TypeHandle);
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeProcs")]
	public sealed partial class TTeeZoomBrush : TeCanvas.TChartBrush
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TeeZoomBrushFactory : TeCanvas.TChartBrush.ChartBrushFactory
		{
			/// <summary>
			/// Overrides CreateInstance from ChartBrushFactory, so a TTeeZoomBrush is returned even
			/// through a ChartBrushFactory reference. OnChangeEvent is passed through unchanged.
			/// </summary>
			public override object CreateInstance(Borland.Vcl.TNotifyEvent OnChangeEvent)
			{
				System.Object result = default(System.Object);
				result = new TTeeZoomBrush(OnChangeEvent);
				return result;
			}
			
			public TeeZoomBrushFactory() 
				: base()
			{
				FInstanceTypeHandle = typeof(TTeeZoomBrush).TypeHandle;
				// The parent is ChartBrushFactory.Default, matching TTeeZoomBrush : TChartBrush.
				FClassParent = TeCanvas.TChartBrush.ChartBrushFactory.Default;
			}
			
			static TeeZoomBrushFactory()
			{
				// Publishes this factory before forcing TTeeZoomBrush's type initializer, the same
				// order used by every factory above.
				Default = new TeeZoomBrushFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeZoomBrush).TypeHandle);
			}
		}
	}
}
