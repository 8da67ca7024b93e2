/*
 * Class-reference objects for the canvas, pen, brush, font, picture and filter types, each nested
 * in the type it builds. Each factory's static constructor stores one shared instance in a static
 * field and then runs the built type's static constructor. The instance constructor records the
 * built type's handle and, in all but TeeCanvasClassRef, a parent factory, so the factories form
 * chains that follow inheritance. Examples are TeeCanvas3DFactory → Canvas3DFactory →
 * TeeCanvasClassRef, and BlurFilterFactory → ConvolveFilterFactory → TeeFilterFactory → the VCL
 * collection-item class. CreateInstance builds a new object with the arguments its constructor
 * needs, while the two abstract canvas types return null instead.
 */
namespace TeCanvas
{
	using System;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;
	using System.Runtime.InteropServices;

	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public abstract partial class TTeeCanvas
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TeeCanvasClassRef:
			Borland.Delphi.ClassReference
		{
			public TeeCanvasClassRef()
			{
				// Only the handle is set here; unlike the other factories in this file, no parent
				// reference is assigned.
				this.FInstanceTypeHandle = typeof(TeCanvas.TTeeCanvas).TypeHandle;
			}
			
			static TeeCanvasClassRef()
			{
				// The shared instance is stored before RunClassConstructor, so DefaultCanvas is
				// already set when TTeeCanvas's static constructor runs.
				TeCanvas.TTeeCanvas.TeeCanvasClassRef.DefaultCanvas = new TeCanvas.TTeeCanvas.TeeCanvasClassRef();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TTeeCanvas).TypeHandle);
			}
			
			/// <summary>
			/// TTeeCanvas is abstract and cannot be constructed, so this reference yields null; a
			/// real canvas comes from a concrete factory such as TeeCanvas3DFactory.
			/// </summary>
			public virtual object CreateInstance()
			{
				object Result;
				Result = null;
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TTeeFont:
		Borland.Vcl.TFont
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TeeFontFactory:
			Borland.Vcl.TFont.FontClass
		{
			public TeeFontFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TTeeFont).TypeHandle;
				// The parent is the VCL font class reference, which links this factory into the
				// TFont chain.
				this.FClassParent = Borland.Vcl.TFont.FontClass.Instance;
			}
			
			static TeeFontFactory()
			{
				TeCanvas.TTeeFont.TeeFontFactory.DefaultFont = new TeCanvas.TTeeFont.TeeFontFactory();
				// As with every factory here, the singleton exists before TTeeFont's static
				// constructor is forced to run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TTeeFont).TypeHandle);
			}
			
			/// <summary>
			/// ChangedEvent is handed to the new font unchanged, so font changes reach the caller's
			/// handler.
			/// </summary>
			public virtual object CreateInstance(Borland.Vcl.TNotifyEvent ChangedEvent)
			{
				object Result;
				Result = new TeCanvas.TTeeFont(ChangedEvent);
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TChartHiddenPen:
		TeCanvas.TChartPen
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class ChartHiddenPenFactory:
			TeCanvas.TChartPen.ChartPenFactory
		{
			public ChartHiddenPenFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TChartHiddenPen).TypeHandle;
				// This uses the same ChartPenFactory.DefaultPen parent as the dotted gray pen
				// factory.
				this.FClassParent = TeCanvas.TChartPen.ChartPenFactory.DefaultPen;
			}
			
			static ChartHiddenPenFactory()
			{
				TeCanvas.TChartHiddenPen.ChartHiddenPenFactory.DefaultHiddenPen = new TeCanvas.TChartHiddenPen.ChartHiddenPenFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TChartHiddenPen).TypeHandle);
			}
			
			public virtual object CreateInstance(Borland.Vcl.TNotifyEvent OnChangeEvent)
			{
				object Result;
				Result = new TeCanvas.TChartHiddenPen(OnChangeEvent);
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TChartPen:
		Borland.Vcl.TPen
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class ChartPenFactory:
			Borland.Vcl.TPen.PenClass
		{
			public ChartPenFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TChartPen).TypeHandle;
				// Top of the chart-pen chain: the parent is the VCL pen class reference.
				this.FClassParent = Borland.Vcl.TPen.PenClass.Instance;
			}
			
			static ChartPenFactory()
			{
				TeCanvas.TChartPen.ChartPenFactory.DefaultPen = new TeCanvas.TChartPen.ChartPenFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TChartPen).TypeHandle);
			}
			
			/// <summary>
			/// Builds a plain TChartPen wired to the given change handler.
			/// </summary>
			public virtual object CreateInstance(Borland.Vcl.TNotifyEvent OnChangeEvent)
			{
				object Result;
				Result = new TeCanvas.TChartPen(OnChangeEvent);
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TTeePicture:
		Borland.Vcl.TPicture
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TeePictureFactory:
			Borland.Vcl.TPicture.PictureClass
		{
			public TeePictureFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TTeePicture).TypeHandle;
				this.FClassParent = Borland.Vcl.TPicture.PictureClass.Instance;
			}
			
			static TeePictureFactory()
			{
				TeCanvas.TTeePicture.TeePictureFactory.DefaultPicture = new TeCanvas.TTeePicture.TeePictureFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TTeePicture).TypeHandle);
			}
			
			/// <summary>
			/// Takes no arguments, so the new picture starts in whatever state TTeePicture's
			/// parameterless constructor gives it.
			/// </summary>
			public virtual object CreateInstance()
			{
				object Result;
				Result = new TeCanvas.TTeePicture();
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TTeeCanvas3D:
		TeCanvas.TCanvas3D, System.IDisposable
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class TeeCanvas3DFactory:
			TeCanvas.TCanvas3D.Canvas3DFactory
		{
			public TeeCanvas3DFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TTeeCanvas3D).TypeHandle;
				// The parent is the shared Canvas3DFactory instance, whose class this factory also
				// derives from.
				this.FClassParent = TeCanvas.TCanvas3D.Canvas3DFactory.DefaultCanvas3D;
			}
			
			static TeeCanvas3DFactory()
			{
				TeCanvas.TTeeCanvas3D.TeeCanvas3DFactory.DefaultTeeCanvas3D = new TeCanvas.TTeeCanvas3D.TeeCanvas3DFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TTeeCanvas3D).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				object Result;
				// This is the only canvas factory in the file that returns a real object, since
				// TTeeCanvas3D is concrete.
				Result = new TeCanvas.TTeeCanvas3D();
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public abstract partial class TCanvas3D:
		TeCanvas.TTeeCanvas
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class Canvas3DFactory:
			TeCanvas.TTeeCanvas.TeeCanvasClassRef
		{
			public Canvas3DFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TCanvas3D).TypeHandle;
				this.FClassParent = TeCanvas.TTeeCanvas.TeeCanvasClassRef.DefaultCanvas;
			}
			
			static Canvas3DFactory()
			{
				TeCanvas.TCanvas3D.Canvas3DFactory.DefaultCanvas3D = new TeCanvas.TCanvas3D.Canvas3DFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TCanvas3D).TypeHandle);
			}
			
			/// <summary>
			/// TCanvas3D is abstract too, so this returns null just like TeeCanvasClassRef.
			/// </summary>
			public virtual object CreateInstance()
			{
				object Result;
				Result = null;
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TBlurFilter:
		TeCanvas.TConvolveFilter
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class BlurFilterFactory:
			TeCanvas.TConvolveFilter.ConvolveFilterFactory
		{
			public BlurFilterFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TBlurFilter).TypeHandle;
				// Blur filters chain to the convolve filter factory, matching TBlurFilter deriving
				// from TConvolveFilter.
				this.FClassParent = TeCanvas.TConvolveFilter.ConvolveFilterFactory.DefaultConvolveFilter;
			}
			
			static BlurFilterFactory()
			{
				TeCanvas.TBlurFilter.BlurFilterFactory.DefaultBlurFilter = new TeCanvas.TBlurFilter.BlurFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TBlurFilter).TypeHandle);
			}
			
			/// <summary>
			/// Because this overrides CreateInstance, a call through a TeeFilterFactory-typed
			/// reference to this singleton still builds a TBlurFilter for the given collection.
			/// </summary>
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				object Result;
				Result = new TeCanvas.TBlurFilter(Collection);
				return Result;
			}
			
			/// <summary>
			/// Replaces TeeFilterFactory's class-name default with the TeeMsg_Blur text from
			/// TeeConst.
			/// </summary>
			public override string Description()
			{
				string Result;
				Result = TeeConst.Units.TeeConst.TeeMsg_Blur;
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TTeeFilter:
		Borland.Vcl.TCollectionItem
	{
		[ComVisible(false)]
		[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
		[CLSCompliant(false)]
		public partial class TeeFilterFactory:
			Borland.Vcl.TCollectionItem.CollectionItemClass
		{
			public TeeFilterFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TTeeFilter).TypeHandle;
				// Root of the filter chain: the parent is the VCL collection-item class reference.
				this.FClassParent = Borland.Vcl.TCollectionItem.CollectionItemClass.Instance;
			}
			
			static TeeFilterFactory()
			{
				TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter = new TeCanvas.TTeeFilter.TeeFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TTeeFilter).TypeHandle);
			}
			
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				object Result;
				Result = new TeCanvas.TTeeFilter(Collection);
				return Result;
			}
			
			/// <summary>
			/// The default description is the class name that TCollectionItem.ClassName reports for
			/// this reference. ConvolveFilterFactory does not override it, so convolve filters
			/// describe themselves by class name, while blur filters use their message text.
			/// </summary>
			public virtual string Description()
			{
				string Result;
				Result = Borland.Vcl.TCollectionItem.ClassName((Borland.Vcl.TCollectionItem.CollectionItemClass)this);
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TConvolveFilter:
		TeCanvas.TTeeFilter
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class ConvolveFilterFactory:
			TeCanvas.TTeeFilter.TeeFilterFactory
		{
			public ConvolveFilterFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TConvolveFilter).TypeHandle;
				// Convolve filters chain to TeeFilterFactory's shared DefaultFilter.
				this.FClassParent = TeCanvas.TTeeFilter.TeeFilterFactory.DefaultFilter;
			}
			
			static ConvolveFilterFactory()
			{
				TeCanvas.TConvolveFilter.ConvolveFilterFactory.DefaultConvolveFilter = new TeCanvas.TConvolveFilter.ConvolveFilterFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TConvolveFilter).TypeHandle);
			}
			
			/// <summary>
			/// Builds a TConvolveFilter for the collection; BlurFilterFactory replaces this with
			/// its own override.
			/// </summary>
			public override object CreateInstance(Borland.Vcl.TCollection Collection)
			{
				object Result;
				Result = new TeCanvas.TConvolveFilter(Collection);
				return Result;
			}
		}
	}
	[Borland.Delphi.TUnitNameAttribute("TeCanvas")]
	public partial class TChartBrush:
		Borland.Vcl.TBrush
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class ChartBrushFactory:
			Borland.Vcl.TBrush.BrushClass
		{
			public ChartBrushFactory()
			{
				this.FInstanceTypeHandle = typeof(TeCanvas.TChartBrush).TypeHandle;
				this.FClassParent = Borland.Vcl.TBrush.BrushClass.Instance;
			}
			
			static ChartBrushFactory()
			{
				// This singleton is stored in a field named just Default, unlike the
				// Default-prefixed type names the other factories use.
				TeCanvas.TChartBrush.ChartBrushFactory.Default = new TeCanvas.TChartBrush.ChartBrushFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.TChartBrush).TypeHandle);
			}
			
			/// <summary>
			/// This is declared as an override here, so the VCL brush class's CreateInstance is
			/// replaced rather than hidden.
			/// </summary>
			public override object CreateInstance(Borland.Vcl.TNotifyEvent OnChangeEvent)
			{
				object Result;
				Result = new TeCanvas.TChartBrush(OnChangeEvent);
				return Result;
			}
		}
	}
}
