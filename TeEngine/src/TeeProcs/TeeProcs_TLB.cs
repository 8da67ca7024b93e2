/*
 * Holds two chart-panel settings objects. The zoom settings object creates its pen and brush only
 * when they are first read. The shape object keeps a chart brush, a pen and a visible flag, and
 * forwards their changes to an optional parent panel. Each class has a nested metaclass whose
 * static constructor stores a singleton and forces the outer class's static constructor, and that
 * in turn forces the TeeProcs unit's class constructor. The shape object's brush and pen report
 * changes through CanvasChanged, which repaints the parent only when one is set. Persistence and
 * object-identity calls on the shape object are forwarded to TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace TeeProcs
{
	[TUnitName("TeeProcs")]
	public sealed partial class TTeeZoom : TZoomPanning, IDisposable
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ZoomMetaClass: TZoomPanning.ms
		{
			/// <summary>
			/// Records TTeeZoom as the instance type and takes TZoomPanning's class reference (cax)
			/// as the parent.
			/// </summary>
			public ZoomMetaClass()
			{
				FInstanceTypeHandle = typeof(TTeeZoom).TypeHandle;
				FClassParent = TZoomPanning.ms.cax;
			}
			static ZoomMetaClass()
			{
				// The singleton is stored in cbf before TTeeZoom's static constructor is forced,
				// so the first touch of the metaclass also prepares the zoom class and the unit.
				cbf = new TTeeZoom.ZoomMetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TTeeZoom).TypeHandle);
			}
			public virtual  System.Object CreateInstance()
			{
				// The new object carries only the constructor defaults; its pen and brush do not
				// exist yet.
				System.Object __tmpResult = new TTeeZoom();
				return __tmpResult;
			}
		}
		
		internal TTeeZoomBrush GetBrush()
		{
			// Lazy creation: the first read builds a white brush with clear style, so the zoom
			// rectangle is unfilled by default. The brush gets no change handler (null owner), and
			// every later read returns the same instance.
			if (FBrush == null)
			{
				FBrush = new TTeeZoomBrush(null);
				FBrush.Color = (TColor)0xFFFFFF;
				FBrush.Style = TBrushStyle.bsClear;
			}
			TTeeZoomBrush __tmpResult = FBrush;
			return __tmpResult;
		}
		
		internal TTeeZoomPen GetPen()
		{
			// Created on first read, like the brush. Color and DefaultColor are both set to white,
			// so the pen's default agrees with its starting color.
			if (FPen == null)
			{
				FPen = new TTeeZoomPen(null);
				FPen.Color = (TColor)0xFFFFFF;
				FPen.DefaultColor = (TColor)0xFFFFFF;
			}
			TTeeZoomPen __tmpResult = FPen;
			return __tmpResult;
		}
		
		internal void SetBrush(TTeeZoomBrush Value)
		{
			// A non-null value is copied into this object's own brush through the Brush getter,
			// which creates the brush first if needed. No reference to Value is kept.
			if (Value != null)
			{
				Brush.Assign(Value);
			}
			else
			{
				// Null frees the brush and clears the field, so the next read of Brush rebuilds
				// the white, clear default. The field goes through an object temporary because
				// FreeAndNil takes an object by reference, and the cast back yields null.
				System.Object __with1 = FBrush;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref __with1);
				FBrush = __with1 as TTeeZoomBrush;
			}
		}
		
		internal void SetPen(TTeeZoomPen Value)
		{
			if (Value != null)
			{
				Pen.Assign(Value);
			}
			else
			{
				System.Object __with1 = FPen;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref __with1);
				FPen = __with1 as TTeeZoomPen;
			}
		}
		
		public TTeeZoom()
			: base()
		{
			// These defaults agree with the DefaultValue attributes on AnimatedSteps (8) and
			// MinimumPixels (16). The pen and brush are not created here.
			FAnimatedSteps = 8;
			FAllow = true;
			FDirection = TTeeZoomDirection.tzdBoth;
			FMinimumPixels = 16;
			FMouseButton = TMouseButton.mbLeft;
		}
		
		public void Dispose()
		{
			// The Disposed_ flag makes a second call a no-op, so the pen and brush are freed at
			// most once.
			if (!Disposed_)
			{
				FPen.Free();
				FBrush.Free();
				Disposed_ = true;
			}
		}
		
		public override void Assign(System.MarshalByRefObject Source)
		{
			// Any source that is not a TTeeZoom is ignored without error. Exactly eight settings
			// are copied here.
			if (Source is TTeeZoom)
			{
				TTeeZoom __with1 = (TTeeZoom)Source;
				Allow = __with1.FAllow;
				Animated = __with1.FAnimated;
				AnimatedSteps = __with1.FAnimatedSteps;
				// Reads the source's fields rather than its properties. If the source never
				// created its brush, null reaches SetBrush and frees this object's brush; the same
				// applies to the pen below.
				Brush = __with1.FBrush;
				Direction = __with1.FDirection;
				KeyShift = __with1.FKeyShift;
				MouseButton = __with1.FMouseButton;
				Pen = __with1.FPen;
			}
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool Allow
		{
			get
			{
				bool __tmpResult = FAllow;
				return __tmpResult;
			}
			set
			{
				FAllow = value;
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Animated
		{
			get
			{
				bool __tmpResult = FAnimated;
				return __tmpResult;
			}
			set
			{
				FAnimated = value;
			}
		}
		
		[DefaultValue(8)]
		[Browsable(true)]
		public int AnimatedSteps
		{
			get
			{
				int __tmpResult = FAnimatedSteps;
				return __tmpResult;
			}
			set
			{
				FAnimatedSteps = value;
			}
		}
		
		[Browsable(true)]
		public TTeeZoomBrush Brush
		{
			// Reading this property allocates the brush on first use, even if the caller only
			// inspects it.
			get
			{
				TTeeZoomBrush __tmpResult = GetBrush();
				return __tmpResult;
			}
			set
			{
				SetBrush(value);
			}
		}
		
		[DefaultValue((short)2)]
		[Browsable(true)]
		public TTeeZoomDirection Direction
		{
			get
			{
				TTeeZoomDirection __tmpResult = FDirection;
				return __tmpResult;
			}
			set
			{
				FDirection = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TShiftState KeyShift
		{
			get
			{
				TShiftState __tmpResult = FKeyShift;
				return __tmpResult;
			}
			set
			{
				FKeyShift = value;
			}
		}
		
		[Browsable(true)]
		[DefaultValue(16)]
		public int MinimumPixels
		{
			get
			{
				int __tmpResult = FMinimumPixels;
				return __tmpResult;
			}
			// No range check: any integer is stored as given.
			set
			{
				FMinimumPixels = value;
			}
		}
		
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TMouseButton MouseButton
		{
			get
			{
				TMouseButton __tmpResult = FMouseButton;
				return __tmpResult;
			}
			set
			{
				FMouseButton = value;
			}
		}
		
		[Browsable(true)]
		public TTeeZoomPen Pen
		{
			// Like Brush, reading this property creates the pen on first use.
			get
			{
				TTeeZoomPen __tmpResult = GetPen();
				return __tmpResult;
			}
			set
			{
				SetPen(value);
			}
		}
		
		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool UpLeftZooms
		{
			get
			{
				bool __tmpResult = FUpLeftZooms;
				return __tmpResult;
			}
			set
			{
				FUpLeftZooms = value;
			}
		}
		
		static TTeeZoom()
		{
			// Makes sure the TeeProcs unit's class constructor has run before any zoom object is
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
		}
	}
}

namespace TeeProcs
{
	[TUnitName("TeeProcs")]
	public partial class TTeeCustomShapeBrushPen : MarshalByRefObject, IDisposable, Borland.Vcl.IPersistent
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ShapeBrushPenMetaClass: Borland.Delphi.ClassReference
		{
			/// <summary>
			/// Unlike the zoom metaclass, this constructor sets no parent class reference.
			/// </summary>
			public ShapeBrushPenMetaClass()
			{
				FInstanceTypeHandle = typeof(TTeeCustomShapeBrushPen).TypeHandle;
			}
			static ShapeBrushPenMetaClass()
			{
				// Stores the singleton in cbi and then forces TTeeCustomShapeBrushPen's static
				// constructor, which also forces the unit's.
				cbi = new TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TTeeCustomShapeBrushPen).TypeHandle);
			}
			public virtual  System.Object CreateInstance()
			{
				System.Object __tmpResult = new TTeeCustomShapeBrushPen();
				return __tmpResult;
			}
		}
		
		internal void SetBrush(TeCanvas.TChartBrush Value)
		{
			// Copies Value into the existing brush instead of replacing it, so the CanvasChanged
			// handler wired at construction stays attached.
			FBrush.Assign(Value);
		}
		
		internal void SetPen(TeCanvas.TChartPen Value)
		{
			FPen.Assign(Value);
		}
		
		internal void SetVisible(bool Value)
		{
			// With a parent, the field is passed by reference to SetBooleanProperty so the panel
			// writes it. Without a parent, the value is simply stored and nothing is repainted.
			if (ParentChart != null)
			{
				ParentChart.SetBooleanProperty(ref FVisible, Value);
			}
			else
			{
				FVisible = Value;
			}
		}
		
		/// <summary>
		/// Change handler given to both the brush and the pen. It invalidates the parent chart, or
		/// does nothing when no parent is set.
		/// </summary>
		protected internal void CanvasChanged(System.Object Sender)
		{
			if (ParentChart != null)
			{
				ParentChart.Invalidate();
			}
		}
		
		/// <summary>
		/// Factory hook called from the constructor. Because of that, an override runs before a
		/// derived class's constructor body and cannot rely on fields set there.
		/// </summary>
		protected internal virtual TeCanvas.TChartBrush.ChartBrushFactory GetBrushClass()
		{
			TeCanvas.TChartBrush.ChartBrushFactory __tmpResult = TeCanvas.TChartBrush.ChartBrushFactory.Default;
			return __tmpResult;
		}
		
		protected internal virtual void SetParent(TCustomTeePanel Value)
		{
			FParent = Value;
		}
		
		public TTeeCustomShapeBrushPen()
			: base()
		{
			// TPersistentHelper.Create is called first, before the brush and pen exist.
			TPersistentHelper.Create(this);
			// The result is cast with `as`, so a factory whose instance is not a TChartBrush
			// leaves FBrush null.
			FBrush = GetBrushClass().CreateInstance(new TNotifyEvent(CanvasChanged)) as TeCanvas.TChartBrush;
			FPen = new TeCanvas.TChartPen(new TNotifyEvent(CanvasChanged));
			// No parent is set yet, so brush, pen and visibility changes do not repaint anything
			// until ParentChart is assigned.
			FVisible = true;
		}
		
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FBrush.Free();
				FPen.Free();
				Disposed_ = true;
			}
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TTeeCustomShapeBrushPen)
			{
				TTeeCustomShapeBrushPen __with1 = (TTeeCustomShapeBrushPen)Source;
				// Brush and pen settings are copied into this object's own instances through the
				// setters. Visibility is written straight to the field, bypassing SetVisible, so
				// the parent is not notified.
				Brush = __with1.FBrush;
				Pen = __with1.FPen;
				FVisible = __with1.FVisible;
			}
			else
			{
				// Any other source type is handed to the generic persistence helper.
				TPersistentHelper.Assign(this, Source);
			}
		}
		
		public void Show()
		{
			// Show and Hide go through Visible, so the parent is notified whenever one is set.
			Visible = true;
		}
		
		public void Hide()
		{
			Visible = false;
		}
		
		public void Repaint()
		{
			if (ParentChart != null)
			{
				ParentChart.Invalidate();
			}
		}
		
		[Browsable(false)]
		public TeCanvas.TChartBrush Brush
		{
			get
			{
				TeCanvas.TChartBrush __tmpResult = FBrush;
				return __tmpResult;
			}
			set
			{
				SetBrush(value);
			}
		}
		
		/// <summary>
		/// Frame and Pen share FPen, so a change through either one is seen through both.
		/// </summary>
		[Browsable(false)]
		public TeCanvas.TChartPen Frame
		{
			get
			{
				TeCanvas.TChartPen __tmpResult = FPen;
				return __tmpResult;
			}
			set
			{
				SetPen(value);
			}
		}
		
		[Browsable(false)]
		public TCustomTeePanel ParentChart
		{
			get
			{
				TCustomTeePanel __tmpResult = FParent;
				return __tmpResult;
			}
			set
			{
				// Goes through the virtual SetParent so subclasses can react to a new parent.
				SetParent(value);
			}
		}
		
		[Browsable(false)]
		public TeCanvas.TChartPen Pen
		{
			get
			{
				TeCanvas.TChartPen __tmpResult = FPen;
				return __tmpResult;
			}
			set
			{
				SetPen(value);
			}
		}
		
		[Browsable(false)]
		public bool Visible
		{
			get
			{
				bool __tmpResult = FVisible;
				return __tmpResult;
			}
			set
			{
				SetVisible(value);
			}
		}
		
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		/// <summary>
		/// The explicit interface members forward to the protected virtual methods, so overrides
		/// also take effect when the object is reached through IPersistent.
		/// </summary>
		void Borland.Vcl.IPersistent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void Borland.Vcl.IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			MarshalByRefObject __tmpResult = TPersistentHelper.GetOwner(this);
			return __tmpResult;
		}
		
		MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			MarshalByRefObject __tmpResult = this.GetOwner();
			return __tmpResult;
		}
		
		public virtual string GetNamePath()
		{
			string __tmpResult = TPersistentHelper.GetNamePath(this);
			return __tmpResult;
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify __tmpResult = TPersistentHelper.GetRootDesigner(this);
			return __tmpResult;
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
			return;
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{
			Borland.Delphi.ClassReference __tmpResult = TObjectHelper.ClassType(this);
			return __tmpResult;
		}
		
		/// <summary>
		/// These static class methods take the metaclass as Self and delegate to TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass Self)
		{
			string __tmpResult = TObjectHelper.ClassName(Self);
			return __tmpResult;
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass Self, [In()]string Name)
		{
			bool __tmpResult = TObjectHelper.ClassNameIs(Self, Name);
			return __tmpResult;
		}
		
		[TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass Self)
		{
			Borland.Delphi.ClassReference __tmpResult = TObjectHelper.ClassParent(Self);
			return __tmpResult;
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass Self)
		{
			Type __tmpResult = TObjectHelper.ClassInfo(Self);
			return __tmpResult;
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass Self, Borland.Delphi.ClassReference AClass)
		{
			bool __tmpResult = TObjectHelper.InheritsFrom(Self, AClass);
			return __tmpResult;
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass Self, [In()]string AName)
		{
			MemberInfo __tmpResult = TObjectHelper.MethodAddress(Self, AName);
			return __tmpResult;
		}
		
		[TMethod(4u)]
		public static string MethodName(TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass Self, MemberInfo ACode)
		{
			string __tmpResult = TObjectHelper.MethodName(Self, ACode);
			return __tmpResult;
		}
		
		public object FieldAddress([In()]string AName)
		{
			System.Object __tmpResult = TObjectHelper.FieldAddress(this, AName);
			return __tmpResult;
		}
		
		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TTeeCustomShapeBrushPen()
		{
			// Makes sure the TeeProcs unit's class constructor has run before any shape object is
			// created.
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
		}
	}
}
