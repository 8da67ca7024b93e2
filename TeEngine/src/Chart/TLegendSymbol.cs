/*
 * Holds the settings for the colored box drawn beside each legend item (visibility, width and its
 * units, squaring, pen, gradient and shadow) and paints that box on the parent panel's canvas.
 * Most setters store the value only when it differs and then ask the parent panel to repaint. The
 * pen, gradient and shadow are owned sub-objects, each handed CanvasChanged, which repaints the
 * parent. CalcWidth turns the settings into a pixel width and Draw fills and outlines a given
 * rectangle. The remaining members forward persistence and class-reference queries to the Borland
 * helper classes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using TeCanvas;
using TeeProcs;
namespace Chart
{
	[Borland.Delphi.TUnitNameAttribute("Chart")]
	public partial class TLegendSymbol : MarshalByRefObject, IDisposable, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Callback given to the owned pen, gradient and shadow; it forwards to Repaint.
		/// </summary>
		internal void CanvasChanged(object Sender)
		{
			this.Repaint();
		}
		
		/// <summary>
		/// A symbol with no parent panel has nothing to redraw, so changes are just stored.
		/// </summary>
		internal void Repaint()
		{
			if (Parent != null)
				{
					Parent.Repaint();
				}
		}
		
		/// <summary>
		/// Shared by the boolean setters: repaint happens only on a real change, so setting the
		/// current value again costs nothing.
		/// </summary>
		internal void SetBooleanProperty(ref bool Variable, [System.Runtime.InteropServices.In] bool Value)
		{
			if (Variable != Value)
				{
					Variable = Value;
					Repaint();
				}
		}
		
		internal void SetContinuous([System.Runtime.InteropServices.In] bool Value)
		{
			this.SetBooleanProperty(ref FContinuous, Value);
		}
		
		internal void SetDefaultPen([System.Runtime.InteropServices.In] bool Value)
		{
			if (FDefaultPen != Value)
				{
					FDefaultPen = Value;
					Repaint();
				}
		}
		
		/// <summary>
		/// The owned gradient takes Value's settings through Assign; the field is not replaced, so
		/// the instance created in the constructor stays the one this symbol frees.
		/// </summary>
		internal void SetGradient(TTeeGradient Value)
		{
			FGradient.Assign(Value);
		}
		
		internal void SetPen([System.Runtime.InteropServices.In] TChartPen Value)
		{
			FPen.Assign(Value);
		}
		
		internal void SetPosition([System.Runtime.InteropServices.In] TLegendSymbolPosition Value)
		{
			if (FPosition != Value)
				{
					FPosition = Value;
					Repaint();
				}
		}
		
		internal void SetShadow([System.Runtime.InteropServices.In] TTeeShadow Value)
		{
			FShadow.Assign(Value);
		}
		
		internal void SetSquared([System.Runtime.InteropServices.In] bool Value)
		{
			this.SetBooleanProperty(ref FSquared, Value);
		}
		
		internal void SetVisible([System.Runtime.InteropServices.In] bool Value)
		{
			this.SetBooleanProperty(ref FVisible, Value);
		}
		
		/// <summary>
		/// With a parent, storing the width is left to the parent's SetIntegerProperty; without one
		/// the field is written directly and no repaint is asked for.
		/// </summary>
		internal void SetWidth([System.Runtime.InteropServices.In] int Value)
		{
			if (Parent != null)
				{
					Parent.SetIntegerProperty(ref FWidth, Value);
				}
			else
				FWidth = Value;
		}
		
		internal void SetWidthUnits([System.Runtime.InteropServices.In] TLegendSymbolSize Value)
		{
			if (FWidthUnits != Value)
				{
					FWidthUnits = Value;
					Repaint();
				}
		}
		
		/// <summary>
		/// Visible decides first (hidden gives 0), then Squared, which ignores Width and units.
		/// Otherwise with percentage units Value is a base size: Width 20 and Value 150 give
		/// Round(20 * 150 * 0.01) = 30; any other unit returns Width as is.
		/// </summary>
		protected internal int CalcWidth(int Value)
		{
			int result;
			if (Visible)
			  if (Squared)
			    result = CalcItemHeight.Invoke() - 5;
			  else
			    if (FWidthUnits == TLegendSymbolSize.lssPercentage)
			      result = (int)Math.Round(Width * Value * 0.01);
			    else
			      result = Width;
			else
			  result = 0;
			return result;
		}
		
		/// <summary>
		/// Needs a non-null Parent, since its canvas is read without a check. Draw order matters:
		/// shadow first so the box covers it, then pen, then fill, then the rectangle.
		/// </summary>
		protected internal void Draw(TColor AColor, [System.Runtime.InteropServices.In] TRect R)
		{
			TeCanvas.TCanvas3D tempCanvas = Parent.Canvas;
			// A visible shadow of size 0 would draw nothing, so it is skipped.
			if (FShadow.Visible && FShadow.Size != 0)
				{
					FShadow.Draw(tempCanvas, R);
				}
			// With DefaultPen set the canvas keeps whatever pen is already selected on it.
			if (!DefaultPen)
				{
					TPen tempPen = Pen;
					tempCanvas.AssignVisiblePenColor(tempPen, tempPen.Color);
				}
			// The gradient ends in the item color; afterwards the brush is cleared so the
			// following Rectangle only outlines and does not paint over the gradient.
			if (Gradient.Visible)
				{
					Gradient.EndColor = AColor;
                    Gradient.Draw((TTeeCanvas)tempCanvas, R, 0);
					tempCanvas.Brush.Style = TBrushStyle.bsClear;
				}
			else
				tempCanvas.Brush.Color = AColor;
			// With a visible pen the rectangle is drawn at R as given.
			if (tempCanvas.Pen.Style != TPenStyle.psClear)
				{
					TRect r = R;
					tempCanvas.Rectangle(r.Left, r.Top, r.Right, r.Bottom);
				}
			else
				if (tempCanvas.Brush.Style != TBrushStyle.bsClear)
					{
						TRect r = R;
						r.Right += 1;
						r.Bottom += 1;
						tempCanvas.Rectangle(r.Left, r.Top, r.Right, r.Bottom);
					}
		}
        
		/// <summary>
		/// Runs the Chart unit's class constructor before this class is used.
		/// </summary>
		static TLegendSymbol()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
		}
		
		[System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]
		public partial class LegendSymbolClass : Borland.Delphi.ClassReference
		{
			/// <summary>
			/// Class reference for TLegendSymbol, letting code create symbols through the type
			/// rather than a direct constructor call.
			/// </summary>
			public LegendSymbolClass()
			{
				FInstanceTypeHandle = typeof(TLegendSymbol).TypeHandle;
			}
			
			static LegendSymbolClass()
			{
				// A single shared Instance is created once, when the class reference type is first
				// used.
				Instance = new LegendSymbolClass();
				RuntimeHelpers.RunClassConstructor(typeof(TLegendSymbol).TypeHandle);
			}
			
			public virtual object Construct(TCustomTeePanel AParent)
			{
				object result;
				result = new TLegendSymbol(AParent);
				return result;
			}
		}
		
		#region constructors
		/// <summary>
		/// Defaults: visible, default pen, width 20, shadow size and default size 3. Continuous,
		/// Squared, Position and WidthUnits keep their field defaults.
		/// </summary>
		public TLegendSymbol(TCustomTeePanel AParent)
			{
					TPersistentHelper.Create(this);
					Parent = AParent;
					FVisible = true;
					FDefaultPen = true;
					FPen = new TChartPen(CanvasChanged);
					FWidth = 20;
					FGradient = new TTeeGradient(CanvasChanged);
					FShadow = new TTeeShadow(CanvasChanged);
					FShadow.Size = 3;
					FShadow.DefaultSize = 3;
			}
		
		#region destructors
		/// <summary>
		/// Disposed_ makes a second call do nothing, so the owned objects are freed once.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
				{
					FShadow.Free();
					FGradient.Free();
					((TGraphicsObject)(FPen)).Free();
                    this.Disposed_ = true;
				}
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Sources that are not TLegendSymbol are ignored. Gradient, Pen and Shadow go through
		/// their setters into the owned objects; the other values are written straight to fields,
		/// so this path triggers no repaint of its own.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			if (Source is TLegendSymbol)
				{
					TLegendSymbol tempSource = Source as TLegendSymbol;
					FContinuous = tempSource.Continuous;
					Gradient = tempSource.Gradient;
					Pen = tempSource.Pen;
					FPosition = tempSource.Position;
					Shadow = tempSource.Shadow;
					FSquared = tempSource.Squared;
					FWidth = tempSource.Width;
					FWidthUnits = tempSource.WidthUnits;
					FVisible = tempSource.Visible;
				}
		}
		
		#region properties
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Continuous
		{
			get
			{
				bool result = FContinuous;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetContinuous(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool DefaultPen
		{
			get
			{
				bool result = FDefaultPen;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetDefaultPen(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TTeeGradient Gradient
		{
			get
			{
				TTeeGradient result = FGradient;
				return result;
			}
			set
			{
				this.SetGradient(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TChartPen Pen
		{
			get
			{
				TChartPen result = FPen;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetPen(value);	
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TLegendSymbolPosition Position
		{
			get
			{
				TLegendSymbolPosition result = FPosition;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetPosition(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TTeeShadow Shadow
		{
			get
			{
				TTeeShadow result = FShadow;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetShadow(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Squared
		{
			get
			{
				bool result = FSquared;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetSquared(value);
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool Visible
		{
			get
			{
				bool result = FVisible;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetVisible(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(20)]
		public int Width
		{
			get
			{
				int result = FWidth;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetWidth(value);
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TLegendSymbolSize WidthUnits
		{
			get
			{
				TLegendSymbolSize result = FWidthUnits;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				this.SetWidthUnits(value);
			}
		}
		#endregion
		
		#region events
		/// <summary>
		/// OnDraw holds at most one handler; the accessor pair and the event all lock on this
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TSymbolDrawEvent get_OnDraw()
		{
			TSymbolDrawEvent result = FOnDraw;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDraw(TSymbolDrawEvent Value)
		{
			FOnDraw = Value;
		}
		
		/// <summary>
		/// Adding replaces any handler already set rather than combining them.
		/// </summary>
		public event TSymbolDrawEvent OnDraw
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDraw(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing clears the handler only when it is the one currently stored; any other
				// value leaves it in place.
				if (FOnDraw == value)
					set_OnDraw(null);
			}
		}
		#endregion
		
		#region methods
		/// <summary>
		/// Persistence calls are forwarded to TPersistentHelper; the explicit IPersistent members
		/// below call the virtual methods so overrides in subclasses are used.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void IPersistent.AssignTo(MarshalByRefObject Dest)
		{
			AssignTo(Dest);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}
		
		void IPersistent.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			MarshalByRefObject result;
			result = TPersistentHelper.GetOwner(this);
			return result;
		}
		
		MarshalByRefObject IPersistent.GetOwner()
		{
			MarshalByRefObject result;
			result = GetOwner();
			return result;
		}
		
		public virtual string GetNamePath()
		{
			string result;
			result = TPersistentHelper.GetNamePath(this);
			return result;
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify result;
			result = TPersistentHelper.GetRootDesigner(this);
			return result;
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
			
		}
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			ClassReference result;
			result = TObjectHelper.ClassType(this);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(LegendSymbolClass Self)
		{
			string result;
			result = TObjectHelper.ClassName(Self);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(LegendSymbolClass Self, [System.Runtime.InteropServices.In] string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(ClassReference))]
		public static ClassReference ClassParent(LegendSymbolClass Self)
		{
			ClassReference result;
			result = TObjectHelper.ClassParent(Self);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(LegendSymbolClass Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(LegendSymbolClass Self, ClassReference AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(LegendSymbolClass Self, [System.Runtime.InteropServices.In] string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(LegendSymbolClass Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		#endregion
		
		/// <summary>
		/// Instance-level lookups and message dispatch go to TObjectHelper with this object.
		/// </summary>
		public object FieldAddress([System.Runtime.InteropServices.In]string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

    }
}
