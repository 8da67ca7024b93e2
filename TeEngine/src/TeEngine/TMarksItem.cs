/*
 * A shape that holds text lines in a string list created on first read and destroyed when null is
 * assigned. The list's change event is wired to the parent chart's CanvasChanged, so editing the
 * lines notifies the chart. Most properties only re-expose inherited shape settings with their
 * defaults, and the nested metaclass creates items with or without an owning panel.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using TeCanvas;
using TeeProcs;
using TeEngine;
using Borland.Vcl.Units;
using ms = System.ComponentModel.Design.Serialization;

namespace TeEngine
{
	public sealed partial class TMarksItem : TTeeCustomShape
	{
		/// <summary>
		/// Creates the list lazily, so an item that is never given text holds no list. ParentChart
		/// must be set by the first read, because its CanvasChanged handler is attached here.
		/// </summary>
		internal TStrings GetText()
		{
			if ((FText == null))
			{
				FText = new TStringList();
				((TStringList)FText).OnChange = new Borland.Vcl.TNotifyEvent(ParentChart.CanvasChanged);
			}
			TStrings Result = FText;
			return Result;
		}

		/// <summary>
		/// A non-null value is copied into the item's own list, which the Text getter creates if
		/// needed. Null frees the list, and the next read of Text creates a new empty one.
		/// </summary>
		internal void SetText([System.Runtime.InteropServices.In] TStrings Value)
		{
			if ((Value != null))
				Text.Assign(Value);
			else
			{
				object TempObject;
				TempObject = FText;
				SysUtils.FreeAndNil(ref TempObject);
				FText = (TStrings)TempObject;
			}
		}

		/// <summary>
		/// Assigning null frees the text list before the base shape is disposed, and Disposed_
		/// stops a repeated call from doing it twice.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				Text  = null;
				base.Dispose();
				Disposed_ = true;
			}
		}

        [Browsable(true)]
        [DefaultValue(TBevelCut.bvNone)]
        public TBevelCut Bevel { get { return base.Bevel; } set { base.Bevel = value; } }
        [Browsable(true)]
        [DefaultValue(2)]
        public TBevelWidth BevelWidth { get { return base.BevelWidth; } set { base.BevelWidth = value; } }
        [Browsable(true)]
        [DefaultValue(TColor.clInfoBk)]
        public TColor Color { get { return base.Color; } set { base.Color = value; } }
        [Browsable(true)]
        public TTeeFont Font { get { return base.Font; } set { base.Font = value; } }
        [Browsable(true)]
        public TTeeGradient Gradient { get { return base.Gradient; } set { base.Gradient = value; } }
        [Browsable(true)]
        public TBackImage Picture { get { return base.Picture; } set { base.Picture = value; } }
        [Browsable(true)]
        public TTeeShadow Shadow { get { return base.Shadow; } set { base.Shadow = value; } }
        [Browsable(true)]
        [DefaultValue(TChartObjectShapeStyle.cosRectangle)]
        public TChartObjectShapeStyle ShapeStyle { get { return base.ShapeStyle; } set { base.ShapeStyle = value; } }
        [Browsable(true)]
        public TStrings Text { get { TStrings Result = GetText(); return Result; } [param: System.Runtime.InteropServices.In]set { SetText(value); } }
        [Browsable(true)]
        [DefaultValue(0)]
        public TTeeTransparency Transparency { get { return base.Transparency; } set { base.Transparency = value; } }
		/// <summary>
		/// The Transparent getter, setter and stored check pass straight through to the base shape.
		/// </summary>
		public bool get_Transparent()
		{
			bool Result = base.Transparent;
			return Result;
		}

		public void set_Transparent(bool Value)
		{
			base.Transparent = Value;
		}

		public bool stored_Transparent()
		{
			bool Result = base.stored_Transparent();
			return Result;
		}

		static TMarksItem()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
		}

		public TMarksItem(TCustomTeePanel AOwner) : base(AOwner)
		{
		}

		public TMarksItem()
		{
		}

		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public partial class MarksItemMetaclass : TTeeCustomShape.TTeeCustomShapeFactory
		{
			public MarksItemMetaclass()
			{
				FInstanceTypeHandle = typeof(TMarksItem).TypeHandle;
				FClassParent = TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory.cbj;
			}

			static MarksItemMetaclass()
			{
				ccj = new MarksItemMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMarksItem).TypeHandle);
			}

			/// <summary>
			/// Creates an item owned by the given panel; CreateInstance below builds one with no
			/// owner.
			/// </summary>
			public override System.Object CreateShape(TCustomTeePanel AOwner)
			{
				System.Object Result = new TMarksItem(AOwner);
				return Result;
			}

			public virtual System.Object CreateInstance()
			{
				System.Object Result = new TMarksItem();
				return Result;
			}
		}
	}
}
