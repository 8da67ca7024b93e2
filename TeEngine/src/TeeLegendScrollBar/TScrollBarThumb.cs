/*
 * Holds the look of a legend scroll bar's thumb: a brush, a gradient, a picture, a size and a
 * style, all tied to the tool passed to the constructor. The brush and gradient are built with the
 * tool's CanvasChanged handler, and the picture's OnChange is set to it, so edits to them reach
 * the tool. The property setters copy into these owned objects through Assign instead of swapping
 * them out. Choosing a style loads a stock bitmap and takes the thumb and bar sizes from it. The
 * nested ThumbClass and the static class helpers give a class-reference form for creating and
 * inspecting instances.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using TeCanvas;
using TeeTools;
using TeeProcs;
using TeEngine;
namespace TeeLegendScrollBar
{
  [TUnitNameAttribute("TeeLegendScrollBar")]
  	public partial class TScrollBarThumb : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistent
	{
		
		#region Methods and properties
		internal void  SetBrush([In] TeCanvas.TChartBrush  Value)
		{
					// Copies into the existing brush, so the CanvasChanged link set in the
					// constructor stays in place.
					FBrush.Assign((System.MarshalByRefObject)Value);
		}

		internal void  SetGradient([In] TeCanvas.TTeeGradient  Value)
		{
					FGradient.Assign(Value);
		}

		internal void  SetImage([In] TeCanvas.TTeePicture  Value)
		{
					FImage.Assign((System.MarshalByRefObject)Value);
		}

		internal void  SetSize([In] int  Value)
		{
					// Routes the write through the owning tool's integer-property helper, which
					// receives the field by reference.
					IScroll.SetIntegerProperty(ref FSize, Value);
		}

		internal void  SetStyle([In] TScrollThumbStyle  Value)
		{
					// Nothing happens when the style is unchanged, so there is no bitmap reload
					// and no change notice. Styles stsThumb1 to stsThumb4 each load their own
					// named bitmap resource into the picture, and any other style clears the
					// graphic.
					if (FStyle != Value) 
					{
						FStyle = Value;
						switch (FStyle) 
						{
							case TScrollThumbStyle.stsThumb1 :
								Units.TeeLegendScrollBar.LoadBitmapFromResourceName(FImage.Bitmap, "TeeThumb1");
								break;
							case TScrollThumbStyle.stsThumb2 :
								Units.TeeLegendScrollBar.LoadBitmapFromResourceName(FImage.Bitmap, "TeeThumb2");
								break;
							case TScrollThumbStyle.stsThumb3 :
								Units.TeeLegendScrollBar.LoadBitmapFromResourceName(FImage.Bitmap, "TeeThumb3");
								break;
							case TScrollThumbStyle.stsThumb4 :
								Units.TeeLegendScrollBar.LoadBitmapFromResourceName(FImage.Bitmap, "TeeThumb4");
								break;
							default:
								FImage.Graphic = null;
								break;
						}
						// With a bitmap loaded, the thumb size takes the image width and the
						// owning scroll bar's size takes its height. For example, a 12 by 16
						// bitmap gives FSize 12 and a bar size of 16. With no graphic, both sizes
						// keep their earlier values.
						if (FImage.Graphic != null) 
						{
							FSize = FImage.Graphic.Width;
							((object)IScroll as TTeeScrollBar).FSize = FImage.Graphic.Height;
						}
						// Notifies the owner once, after the image and sizes are all set.
						IScroll.CanvasChanged(this);
					}
		}
		#endregion
		
		#region Create & Destroy
		public TScrollBarThumb(TTeeCustomTool AOwner):base()
		{
				TPersistentHelper.Create(this);
				IScroll = AOwner;
				// The brush, picture and gradient all report to the owner's CanvasChanged, so
				// IScroll has to be set before they are built.
				FBrush = new TChartBrush(IScroll.CanvasChanged);
				// The brush colour and back colour start out equal.
				FBrush.Color = (TColor)12632256;
				FBrush.BackColor = (TColor)12632256;
				FImage = new TTeePicture();
				FImage.OnChange = IScroll.CanvasChanged;
				FGradient = new TTeeGradient(IScroll.CanvasChanged);
		}

		static TScrollBarThumb()
		{
				// Forces the TeeLegendScrollBar unit's class constructor to run before this type
				// is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.TeeLegendScrollBar).TypeHandle);
		}

		public virtual void  Dispose()
		{
			// The Disposed_ flag turns repeat calls into no-ops, so the gradient, picture and
			// brush are each freed only once.
			if (!Disposed_)
				{
				FGradient.Free();
				FImage.Free();
				FBrush.Free();
				Disposed_ = true;
			}
		}
		#endregion
		
		#region Assign
		public virtual void  Assign(System.MarshalByRefObject Source)
		{
			// For another thumb, the brush, gradient and image go through the setters, which hand
			// the source objects to the owned objects' Assign. Any other source falls back to the
			// generic persistent helper.
			if (Source is TScrollBarThumb) 
			{
				TScrollBarThumb a = Source as TScrollBarThumb;
				this.Brush = a.Brush;
				this.Gradient = a.Gradient;
				this.Image = a.Image;
				// Size and Style are written straight to the fields, so no bitmap is loaded, no
				// size is taken from an image and the owner is not notified.
				FSize = a.Size;
				FStyle = a.Style;
			}
			else
				TPersistentHelper.Assign(this, Source);
		}
		#endregion
		
		#region Properties
		[Browsable(true)]
		public TChartBrush Brush
		{
			get
			{
				return FBrush;
			}
			[param: In]
			set
			{
				SetBrush(value);
			}
		}

		[Browsable(true)]
		public TTeeGradient Gradient
		{
			get
			{
				return FGradient;
			}
			[param: In]
			set
			{
				SetGradient(value);
			}
		}

		[Browsable(true)]
		public TTeePicture Image
		{
			get
			{
				return FImage;
			}
			[param: In]
			set
			{
				SetImage(value);
			}
		}

		[DefaultValue(0)]
		[Browsable(true)]
		public int Size
		{
			get
			{
				return FSize;
			}
			[param: In]
			set
			{
				SetSize(value);
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TScrollThumbStyle Style
		{
			get
			{
				return FStyle;
			}
			[param: In]
			set
			{
				SetStyle(value);
			}
		}
		#endregion
		
		#region IPersistent Members

		/// <summary>
		/// The explicit IPersistent members below forward to these virtual methods, so an override
		/// also takes effect when the object is used through the interface.
		/// </summary>
		protected internal virtual void  AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void  IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		protected internal virtual void  DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void  IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		System.MarshalByRefObject  IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		#endregion

		#region Methods
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		#endregion
		
		#region TMarshalByRefObject Members
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}


		public void  Free()
		{
			TObjectHelper.Free(this);
		}

		
		[ComVisible(false), CLSCompliant(false)]
		public class ThumbClass : ClassReference
		{
			public ThumbClass():base()
			{
				FInstanceTypeHandle = typeof(TScrollBarThumb).TypeHandle;
			}

			public virtual System.Object CreateInstance(TTeeCustomTool AOwner)
			{
				object result = new TScrollBarThumb(AOwner);
				return result;
			}

			static ThumbClass()
			{
				crx = new TScrollBarThumb.ThumbClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TScrollBarThumb).TypeHandle);
			}
		}
		
		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// This and the following static helpers cast the class reference and pass it to
		/// TObjectHelper.
		/// </summary>
		[TMethodAttribute(4)]
		public static string ClassName(ThumbClass Self)
		{
			return TObjectHelper.ClassName((ClassReference)Self);
		}

		[TMethodAttribute(4)]
		public static bool ClassNameIs(ThumbClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs((ClassReference)Self, Name);
		}

		[TMethodAttribute(4)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(ThumbClass Self)
		{
			return TObjectHelper.ClassParent((ClassReference)Self);
		}

		[TMethodAttribute(4)]
		public static System.Type ClassInfo(ThumbClass Self)
		{
			return TObjectHelper.ClassInfo((ClassReference)Self);
		}

		[TMethodAttribute(4)]
		public static bool InheritsFrom(ThumbClass Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom((ClassReference)Self, AClass);
		}

		[TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(ThumbClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress((ClassReference)Self, AName);
		}

		[TMethodAttribute(4)]
		public static string MethodName(ThumbClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ClassReference)Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void  Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
	}
}
