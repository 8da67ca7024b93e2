/*
 * Adds an explicit position to a chart shape. Left and Top read from and write into ShapeBounds,
 * and any write to them switches FCustomPosition on. When the shape belongs to a chart, writes go
 * through ParentChart's SetBooleanProperty and SetIntegerProperty; otherwise the fields are set
 * directly. Left and Top are persisted only for custom positions.
 */
namespace Chart
{
	[Borland.Delphi.TUnitName("Chart")]
	public partial class TTeeCustomShapePosition : TeeProcs.TTeeCustomShape
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class TeeCustomShapePositionFactory : TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory
		{
			public TeeCustomShapePositionFactory()
			{
				FInstanceTypeHandle = typeof(TTeeCustomShapePosition).TypeHandle;
				FClassParent = TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory.cbj;
			}
			#region Static constructor
			static TeeCustomShapePositionFactory() {
				cdm = new TTeeCustomShapePosition.TeeCustomShapePositionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeCustomShapePosition).TypeHandle);
			}
			#endregion
			
			public override object CreateShape(TeeProcs.TCustomTeePanel AOwner)
			{
				object Result;
				Result = new TTeeCustomShapePosition(AOwner);
				return Result;
			}
			
			public virtual object CreateInstance()
			{
				object Result;
				Result = new TTeeCustomShapePosition();
				return Result;
			}
		}
		
		
		internal int GetLeft()
		{
			int Result;
			Result = ShapeBounds.Left;
			return Result;
		}
		
		internal int GetTop()
		{
			int Result;
			Result = ShapeBounds.Top;
			return Result;
		}
		
		/// <summary>
		/// CustomPosition needs storing only when it differs from DefaultCustom.
		/// </summary>
		internal bool IsCustomStored()
		{
			bool Result;
			Result = !(FCustomPosition == DefaultCustom);
			return Result;
		}
		
		internal void SetCustomPosition(bool Value)
		{
			if (ParentChart != null)
			{
				ParentChart.SetBooleanProperty(ref FCustomPosition, Value);
			}
			else
			{
				FCustomPosition = Value;
			}
		}
		
		/// <summary>
		/// Sets FCustomPosition directly, bypassing SetCustomPosition, then moves only the left
		/// edge of ShapeBounds; Right keeps its value.
		/// </summary>
		internal void SetLeft(int Value)
		{
			FCustomPosition = true;
			if (ParentChart != null)
			{
				ParentChart.SetIntegerProperty(ref ShapeBounds.Left, Value);
			}
			else
			{
				ShapeBounds.Left = Value;
			}
		}
		
		internal void SetTop(int Value)
		{
			FCustomPosition = true;
			if (ParentChart != null)
			{
				ParentChart.SetIntegerProperty(ref ShapeBounds.Top, Value);
			}
			else
			{
				ShapeBounds.Top = Value;
			}
		}
		
		/// <summary>
		/// The custom flag is copied first, and Left and Top are copied only when the source uses a
		/// custom position; base.Assign then runs for every source.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TTeeCustomShapePosition)
			{
				TTeeCustomShapePosition SourceShape;
				SourceShape = Source as TTeeCustomShapePosition;
				FCustomPosition = SourceShape.FCustomPosition;
				if (FCustomPosition)
				{
					Left = SourceShape.Left;
					Top = SourceShape.Top;
				}
			}
			base.Assign(Source);
		}
		public bool CustomPosition
		{
			get
			{
				bool Result = FCustomPosition;
				return Result;
			}
			set
			{
				SetCustomPosition(value);
			}
		}
		public bool stored_CustomPosition()
		{
			bool Result = IsCustomStored();
			return Result;
		}
		public int Left
		{
			get
			{
				int Result = GetLeft();
				return Result;
			}
			set
			{
				SetLeft(value);
			}
		}
		/// <summary>
		/// Left and Top are persisted only while FCustomPosition is true, so a shape without a
		/// custom position stores no coordinates.
		/// </summary>
		public bool stored_Left()
		{
			bool Result = FCustomPosition;
			return Result;
		}
		public int Top
		{
			get
			{
				int Result = GetTop();
				return Result;
			}
			set
			{
				SetTop(value);
			}
		}
		public bool stored_Top()
		{
			bool Result = FCustomPosition;
			return Result;
		}
		
		static TTeeCustomShapePosition()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
		}
		
		public TTeeCustomShapePosition(TeeProcs.TCustomTeePanel AOwner) : base(AOwner)
		{
		}

        public TTeeCustomShapePosition()
		{
		}
	}
}
