/*
 * Four integer side values plus a unit that decides how Calculate turns them into the cached
 * rectangle ILast. The setters store a value and repaint the parent shape's chart only when the
 * value changed. Calculate must run before HorizSize, VertSize or Size are read, because those
 * report what it last stored, not the current settings. The remaining members forward persistence
 * and class queries to TPersistentHelper and TObjectHelper.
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
	public partial class TMargins : System.MarshalByRefObject, IPersistent
	{
		/// <summary>
		/// Left and Right are persisted only when they differ from DefaultHoriz, which is their
		/// starting value.
		/// </summary>
		internal bool IsLeftStored()
		{
			bool Result = !(Left == DefaultHoriz);
			return Result;
		}

		internal bool IsRightStored()
		{
			bool Result = !(Right == DefaultHoriz);
			return Result;
		}

		internal void SetBottom([System.Runtime.InteropServices.In] int Value)
		{
			SetIntegerProperty(ref FBottom, Value);
		}

		/// <summary>
		/// Also resets both horizontal sides to the new default without repainting, so calling it
		/// after Left or Right were set discards those values.
		/// </summary>
		internal void SetDefaultHoriz([System.Runtime.InteropServices.In] int Value)
		{
			DefaultHoriz = Value;
			FLeft = DefaultHoriz;
			FRight = DefaultHoriz;
		}

		/// <summary>
		/// Shared by every side setter. IParent is read without a null check, so a TMargins needs a
		/// parent shape before any setter runs; if that parent has no chart, the value is stored
		/// without a repaint.
		/// </summary>
		internal void SetIntegerProperty(ref int Variable, [System.Runtime.InteropServices.In] int Value)
		{
			if ((Variable != Value))
			{
				Variable = Value;
				TTeeCustomShapeBrushPen TempIParent;
				TempIParent = IParent;
				if ((TempIParent.ParentChart != null))
					TempIParent.ParentChart.Invalidate();
			}
		}

		internal void SetLeft([System.Runtime.InteropServices.In] int Value)
		{
			SetIntegerProperty(ref FLeft, Value);
		}

		internal void SetRight([System.Runtime.InteropServices.In] int Value)
		{
			SetIntegerProperty(ref FRight, Value);
		}

		internal void SetTop([System.Runtime.InteropServices.In] int Value)
		{
			SetIntegerProperty(ref FTop, Value);
		}

		internal void SetUnits([System.Runtime.InteropServices.In] TMarginUnits Value)
		{
			if ((FUnits != Value))
			{
				FUnits = Value;
				TTeeCustomShapeBrushPen TempIParent;
				TempIParent = IParent;
				if ((TempIParent.ParentChart != null))
					TempIParent.ParentChart.Invalidate();
			}
		}

		/// <summary>
		/// Left and Right start at 10 through SetDefaultHoriz and Top and Bottom at 5, all scaled
		/// by font size.
		/// </summary>
		public TMargins(TTeeCustomShapeBrushPen AParent) : base()
		{
			TPersistentHelper.Create(this);
			IParent = AParent;
			SetDefaultHoriz(10);
			FTop = 5;
			FBottom = 5;
			FUnits = TMarginUnits.maPercentFont;
		}

		/// <summary>
		/// Copies the four sides and the units straight into the fields, so nothing is repainted
		/// and DefaultHoriz is not copied; other sources go to the persistence helper.
		/// </summary>
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			if ((Source is TMargins))
			{
				TMargins Source1;
				Source1 = (TMargins)Source;
				FLeft = Source1.FLeft;
				FTop = Source1.FTop;
				FRight = Source1.FRight;
				FBottom = Source1.FBottom;
				FUnits = Source1.FUnits;
			}
			else
				TPersistentHelper.Assign(this, Source);
		}

		/// <summary>
		/// maPercentFont scales each side by 2% of FontSize per unit: Left 10 with FontSize 12
		/// gives 10*0.02*12 = 2.4, rounded to 2. maPercentSize takes 1% of Width for the left and
		/// right sides and 1% of Height for the top and bottom: Left 10 with Width 200 gives 20.
		/// Any other unit copies the values unchanged.
		/// </summary>
		public void Calculate([System.Runtime.InteropServices.In] int Width, [System.Runtime.InteropServices.In] int Height, [System.Runtime.InteropServices.In] int FontSize)
		{
			switch(this.Units)
			{
				case TMarginUnits.maPercentFont:
					// Math.Round sends halves to the even neighbour, so 2.5 becomes 2 and 3.5
					// becomes 4.
					ILast.Left = (int)(long)(System.Math.Round(Left * 0.02 * FontSize));
					ILast.Right = (int)(long)(System.Math.Round(Right * 0.02 * FontSize));
					ILast.Top = (int)(long)(System.Math.Round(Top * 0.02 * FontSize));
					ILast.Bottom = (int)(long)(System.Math.Round(Bottom * 0.02 * FontSize));
					break;
				case TMarginUnits.maPercentSize:
					ILast.Left = (int)(long)(System.Math.Round(Left * 0.01 * Width));
					ILast.Right = (int)(long)(System.Math.Round(Right * 0.01 * Width));
					ILast.Top = (int)(long)(System.Math.Round(Top * 0.01 * Height));
					ILast.Bottom = (int)(long)(System.Math.Round(Bottom * 0.01 * Height));
					break;
				default:
					ILast.Left = Left;
					ILast.Right = Right;
					ILast.Top = Top;
					ILast.Bottom = Bottom;
					break;
			}
		}

		/// <summary>
		/// Sum of the left and right values last computed by Calculate, not of Left and Right
		/// themselves; VertSize works the same way for top and bottom.
		/// </summary>
		public int HorizSize()
		{
			int Result = ILast.Left + ILast.Right;
			return Result;
		}

		public int VertSize()
		{
			int Result = ILast.Top + ILast.Bottom;
			return Result;
		}

        /// <summary>
        /// The rectangle's fields hold the four computed side widths, not a box position.
        /// </summary>
        [Browsable(false)]
        public TRect Size { get { TRect Result = ILast; return Result; } }
		public int get_Left()
		{
			int Result = FLeft;
			return Result;
		}

		public void set_Left([System.Runtime.InteropServices.In] int Value)
		{
			SetLeft(Value);
		}

		public bool stored_Left()
		{
			bool Result = IsLeftStored();
			return Result;
		}

        [Browsable(true)]
        [DefaultValue(5)]
        public int Top { get { int Result = FTop; return Result; } [param: System.Runtime.InteropServices.In]set { SetTop(value); } }
		public int get_Right()
		{
			int Result = FRight;
			return Result;
		}

		public void set_Right([System.Runtime.InteropServices.In] int Value)
		{
			SetRight(Value);
		}

		public bool stored_Right()
		{
			bool Result = IsRightStored();
			return Result;
		}

        [Browsable(true)]
        [DefaultValue(5)]
        public int Bottom { get { int Result = FBottom; return Result; } [param: System.Runtime.InteropServices.In]set { SetBottom(value); } }
        [Browsable(true)]
        [DefaultValue(TMarginUnits.maPercentFont)]
        public TMarginUnits Units { get { TMarginUnits Result = FUnits; return Result; } [param: System.Runtime.InteropServices.In]set { SetUnits(value); } }
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		/// <summary>
		/// The explicit IPersistent members forward to the protected virtual methods, so subclass
		/// overrides also apply when called through the interface.
		/// </summary>
		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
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

		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			System.MarshalByRefObject Result = TPersistentHelper.GetOwner(this);
			return Result;
		}

		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			System.MarshalByRefObject Result = this.GetOwner();
			return Result;
		}

		public virtual string GetNamePath()
		{
			string Result = TPersistentHelper.GetNamePath(this);
			return Result;
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify Result = TPersistentHelper.GetRootDesigner(this);
			return Result;
		}

        [System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
        public partial class MarginsMetaclass : ClassReference
        {
            public MarginsMetaclass()
            {
                FInstanceTypeHandle = typeof(TMargins).TypeHandle;
            }

            /// <summary>
            /// Stores one shared metaclass in cck, then runs TMargins' static constructor.
            /// </summary>
            static MarginsMetaclass()
            {
                cck = new MarginsMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMargins).TypeHandle);
            }

            public virtual System.Object CreateInstance(TTeeCustomShapeBrushPen AParent)
            {
                System.Object Result = new TMargins(AParent);
                return Result;
            }
        }

		/// <summary>
		/// Free, ClassType and the static class queries below forward to TObjectHelper; in the
		/// static ones Self is the metaclass.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

        public ClassReference ClassType()
        {
            ClassReference Result = TObjectHelper.ClassType(this);
            return Result;
        }

        public static System.String ClassName(TMargins.MarginsMetaclass Self)
        {
            System.String Result = TObjectHelper.ClassName(Self);
            return Result;
        }

        public static System.Boolean ClassNameIs(TMargins.MarginsMetaclass Self, [System.Runtime.InteropServices.In]System.String Name)
        {
            System.Boolean Result = TObjectHelper.ClassNameIs(Self, Name);
            return Result;
        }

        public static ClassReference ClassParent(TMargins.MarginsMetaclass Self)
        {
            ClassReference Result = TObjectHelper.ClassParent(Self);
            return Result;
        }

        public static System.Type ClassInfo(TMargins.MarginsMetaclass Self)
        {
            System.Type Result = TObjectHelper.ClassInfo(Self);
            return Result;
        }

        public static System.Boolean InheritsFrom(TMargins.MarginsMetaclass Self, ClassReference AClass)
        {
            System.Boolean Result = TObjectHelper.InheritsFrom(Self, AClass);
            return Result;
        }

        public static System.Reflection.MemberInfo MethodAddress(TMargins.MarginsMetaclass Self, [System.Runtime.InteropServices.In]System.String AName)
        {
            System.Reflection.MemberInfo Result = TObjectHelper.MethodAddress(Self, AName);
            return Result;
        }

        public static System.String MethodName(TMargins.MarginsMetaclass Self, System.Reflection.MemberInfo ACode)
        {
            System.String Result = TObjectHelper.MethodName(Self, ACode);
            return Result;
        }

        public System.Object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            System.Object Result = TObjectHelper.FieldAddress(this, AName);
            return Result;
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TMargins()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
        }
	}
}
