/*
 * A map series whose polygons come from shapefile resources in the module, chosen through the Map
 * property. Setting Map calls LoadMapShapes, which loads the Spain, USA or world shapes and then
 * applies filter resources whose lines give a shape index and a label. Unless Map is wmNone, it
 * then deletes every shape that no filter marked and zeroes the values of the rest. Filters mark a
 * shape by writing a marker into its value, so filtering must come after loading and before
 * pruning. Sample data randomizes the values of existing shapes, and AddCities fills another
 * series with points read from a city resource.
 */
namespace TeeWorldSeries
{
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System;
	using Borland.Delphi;
	using Borland.Vcl;

	///<summary>
	///Shows a multi-colored world map.
	///</summary>
	[Borland.Delphi.TUnitNameAttribute("TeeWorldSeries")]
	public partial class TWorldSeries : TeeMapSeries.TMapSeries
	{
		private const int ComponentStateLoading = 1;
		private const int ComponentStateDesigning = 16;
		/// <summary>
		/// Color given to every point that AddCities adds.
		/// </summary>
		private static readonly Borland.Vcl.TColor CityColor = (Borland.Vcl.TColor)0x20000000;

		internal void LoadMapShapes()
		{
			// Clearing first makes each call rebuild the shapes from scratch instead of adding to
			// the current ones.
			this.Clear();
			int I = 0;
			int J = 0;
			Borland.Vcl.TStringList L = null;
			// Both USA variants share the states shapefile and differ only in the filter applied
			// next; any other map, wmNone included, loads the world shapefile.
			switch (this.FMap)
			{
				case TeeWorldSeries.TWorldMap.wmSpain:
					TeeWorldSeries.TWorldSeries.LoadMapFromResource(Borland.Delphi.Units.System.ClassOf(this) as TeeWorldSeries.TWorldSeries.WorldSeriesFactory, this, "TEESPAINSHP", "TEESPAINSHX");
					break;
				case TeeWorldSeries.TWorldMap.wmUSA:
				case TeeWorldSeries.TWorldMap.wmUSAHawaiiAlaska:
					TeeWorldSeries.TWorldSeries.LoadMapFromResource(Borland.Delphi.Units.System.ClassOf(this) as TeeWorldSeries.TWorldSeries.WorldSeriesFactory, this, "TEEUSASTATESSHP", "TEEUSASTATESSHX");
					break;
				default:
					TeeWorldSeries.TWorldSeries.LoadMapFromResource(Borland.Delphi.Units.System.ClassOf(this) as TeeWorldSeries.TWorldSeries.WorldSeriesFactory, this, "TEEWORLDSHP", "TEEWORLDSHX");
					break;
			}
			// Each regional map applies one filter resource; wmWorld instead reads a list of
			// filter names from the TeeWorld resource and applies each in turn, and wmNone applies
			// no filter.
			switch (this.FMap)
			{
				case TeeWorldSeries.TWorldMap.wmAfrica:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeAfrica");
					break;
				case TeeWorldSeries.TWorldMap.wmAsia:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeAsia");
					break;
				case TeeWorldSeries.TWorldMap.wmAustralia:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeAustralia");
					break;
				case TeeWorldSeries.TWorldMap.wmCentralAmerica:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeCentralAmerica");
					break;
				case TeeWorldSeries.TWorldMap.wmEurope:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeEurope");
					break;
				case TeeWorldSeries.TWorldMap.wmEurope15:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeEurope15");
					break;
				case TeeWorldSeries.TWorldMap.wmEurope27:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeEurope27");
					break;
				case TeeWorldSeries.TWorldMap.wmSpain:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeSpain");
					break;
				case TeeWorldSeries.TWorldMap.wmMiddleEast:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeMiddleEast");
					break;
				case TeeWorldSeries.TWorldMap.wmNorthAmerica:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeNorthAmerica");
					break;
				case TeeWorldSeries.TWorldMap.wmSouthAmerica:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeSouthAmerica");
					break;
				case TeeWorldSeries.TWorldMap.wmUSA:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeUSA");
					break;
				case TeeWorldSeries.TWorldMap.wmUSAHawaiiAlaska:
					TeeWorldSeries.TWorldSeries.LoadFilter(this, "TeeUSAAlaska");
					break;
				case TeeWorldSeries.TWorldMap.wmWorld:
					L = TeeWorldSeries.TWorldSeries.LoadStrings(Borland.Delphi.Units.System.ClassOf(this) as TeeWorldSeries.TWorldSeries.WorldSeriesFactory, "TeeWorld");
					try
					{
						int FirstString = 0;
						// An empty list skips the loop because J < I; otherwise J is raised to one
						// past the last index for the do-while, a pattern repeated in the loops
						// below.
						J = L.Count - 1;
						I = FirstString;
						if (J >= I)
						{
							J ++;
							do
							{
								TeeWorldSeries.TWorldSeries.LoadFilter(this, L.get_Strings(I));
								I ++;
							}
							 while (I != J);
						}
					}
					finally
					{
						// The list from LoadStrings belongs to this method and is freed even if a
						// filter fails.
						L.Free();
					}
					break;
			}
			if (this.FMap != TeeWorldSeries.TWorldMap.wmNone)
			{
				I = 0;
				while (I < this.Shapes.Count)
				{
					if (this.MandatoryValueList.Value[I] == 1.2345678E+07)
						I ++;
					else
						this.Delete(I);
				}
			}
			// Resets each remaining shape's value to 0, which also removes the marker values.
			int FirstShape = 0;
			J = this.Shapes.Count - 1;
			I = FirstShape;
			if (J >= I)
			{
				J ++;
				do
				{
					this.MandatoryValueList.Value[I] = 0.0;
					I ++;
				}
				 while (I != J);
			}
		}

		[Borland.Delphi.TMethodAttribute(4)]
		internal static Borland.Vcl.TStringList LoadStrings(TeeWorldSeries.TWorldSeries.WorldSeriesFactory Self, [In] string AName)
		{
			Borland.Vcl.TStringList Result;
			Borland.Vcl.TResourceStream Stream = new Borland.Vcl.TResourceStream((System.IntPtr)TeeWorldSeries.TWorldSeries.ResourceHandle(Self, AName), AName, (System.IntPtr)10);
			try
			{
				Result = new Borland.Vcl.TStringList();
				Result.LoadFromStream(Stream);
				return Result;
			}
			finally
			{
				Stream.Free();
			}
		}

		internal void SetMap([In] TeeWorldSeries.TWorldMap Value)
		{
			// Shapes are rebuilt and repainted only on a real change; setting the same map keeps
			// the current shapes and values.
			if (this.FMap != Value)
			{
				this.FMap = Value;
				this.LoadMapShapes();
				this.Repaint();
			}
		}

		/// <summary>
		/// Outside the gallery no points are added; instead each existing shape's value is
		/// overwritten, so NumValues only affects RandomBounds.
		/// </summary>
		protected internal override void AddSampleValues(int NumValues, [Borland.Delphi.DefaultParameterValue(false)] bool OnlyMandatory)
		{
			if (this.InGallery)
			{
				base.AddSampleValues(NumValues, OnlyMandatory);
			}
			else
			{
				TeEngine.TSeriesRandomBounds R = this.RandomBounds(NumValues);
				// Each value is |r·Range/100 − Range/2| for a random r. For example, DifY = 400
				// gives Range = 100, and r = 30 gives |30 − 50| = 20.
				double Range = R.DifY * 0.25;
				int I = 0;
				int First = 0;
				int Last = this.XValues.Count - 1;
				I = First;
				if (Last >= I)
				{
					Last ++;
					do
					{
						R.tmpY = Math.Abs(TeEngine.TChartSeries.RandomValue(Borland.Delphi.Units.System.ClassOf(this) as TeeWorldSeries.TWorldSeries.WorldSeriesFactory, 100) * Range * 0.01 - Range * 0.5);
						this.MandatoryValueList.Value[I] = R.tmpY;
						I ++;
					}
					 while (I != Last);
				}
				// Flags the value list as changed after the direct writes above, then repaints.
				this.MandatoryValueList.Modified = true;
				this.Repaint();
			}
		}

		protected internal override void GalleryChanged3D(bool Is3D)
		{
			base.GalleryChanged3D(Is3D);
			// After the base handling, the chart is set back to 2D whatever Is3D was.
			this.ParentChart.View3D = false;
		}

		protected internal override void PrepareForGallery(bool IsEnabled)
		{
			{
				// InGallery is true only during the base call, so any AddSampleValues reached from
				// it takes the base path; the finally clears the flag even if the base call
				// throws.
				this.InGallery = true;
				try
				{
					base.PrepareForGallery(IsEnabled);
				}
				finally
				{
					this.InGallery = false;
				}
			}
		}

		protected internal override void SetParentChart([In] TeEngine.TCustomAxisPanel Value)
		{
			base.SetParentChart(Value);
			if (this.ParentChart != null)
			{
				// The chart is switched to 2D only while designing and not while loading, so
				// View3D is left alone during loading.
				if ((((int)Borland.Vcl.TComponentHelper.get_ComponentState(this)) & ComponentStateDesigning) != 0)
				{
					if ((((int)Borland.Vcl.TComponentHelper.get_ComponentState(this)) & ComponentStateLoading) == 0)
					{
						this.ParentChart.View3D = false;
					}
				}
			}
		}

		public TWorldSeries(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			{
				// Shapes load right away when designing, when there is no owner, or when the owner
				// is not loading; while an owner is still loading, loading is skipped.
				if ((((int)Borland.Vcl.TComponentHelper.get_ComponentState(this)) & ComponentStateDesigning) != 0 || Borland.Vcl.TComponentHelper.get_Owner(this) == null || (((int)Borland.Vcl.TComponentHelper.get_ComponentState(Borland.Vcl.TComponentHelper.get_Owner(this))) & ComponentStateLoading) == 0)
				{
					// A series owned by a class named exactly TGalleryChart skips loading, because
					// only the class-name string is compared.
					if (Borland.Vcl.TComponentHelper.get_Owner(this) == null || Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.ClassOf(Borland.Vcl.TComponentHelper.get_Owner(this))), "TGalleryChart") != 0)
					{
						this.LoadMapShapes();
					}
				}
				this.ManualData = true;
				this.CanSaveData = true;
			}
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static void AddCities(TeeWorldSeries.TWorldSeries.WorldSeriesFactory Self, TeEngine.TChartSeries DestSeries)
		{
			// DestSeries is cleared first, so a repeated call does not duplicate the cities.
			DestSeries.Clear();
			int I = 0;
			int J = 0;
			Borland.Vcl.TStringList L = TeeWorldSeries.TWorldSeries.LoadStrings(Self, "TEEWORLDCITIES");
			try
			{
				string S = "";
				// The global decimal separator is forced to '.' so StrToFloat reads the resource's
				// numbers the same way under any setting, and the finally restores the old value.
				string OldSeparator = Borland.Vcl.Units.SysUtils.DecimalSeparator;
				Borland.Vcl.Units.SysUtils.DecimalSeparator = ".";
				try
				{
					int First = 0;
					J = L.Count - 1;
					I = First;
					if (J >= I)
					{
						J ++;
						do
						{
							S = L.get_Strings(I);
							// Each line holds semicolon-separated fields: label, X, Y. For
							// example, "Name;2.5;41.3" adds a point at X 2.5, Y 41.3 labeled Name.
							DestSeries.AddXY(Borland.Vcl.Units.SysUtils.StrToFloat(TeeProcs.Units.TeeProcs.TeeExtractField(S, 2, ";")), Borland.Vcl.Units.SysUtils.StrToFloat(TeeProcs.Units.TeeProcs.TeeExtractField(S, 3, ";")), TeeProcs.Units.TeeProcs.TeeExtractField(S, 1, ";"), CityColor);
							I ++;
						}
						 while (I != J);
					}
				}
				finally
				{
					Borland.Vcl.Units.SysUtils.DecimalSeparator = OldSeparator;
				}
			}
			finally
			{
				L.Free();
			}
		}

		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TeeWorldSeries.TWorldSeries)
			{
				// The map choice is copied into the field directly, bypassing SetMap, so neither
				// LoadMapShapes nor Repaint runs here.
				this.FMap = ((TeeWorldSeries.TWorldSeries)(object)Source).Map;
			}
			base.Assign(Source);
		}

		public override void FillSampleValues([Borland.Delphi.DefaultParameterValue(0)] int NumValues)
		{
			// Reseeds the random generator before generating values.
			Borland.Delphi.Units.System.RandSeed = Borland.Delphi.Units.System.Random(7774444);
			// EndUpdate in the finally closes the update bracket even if generating values throws.
			this.BeginUpdate();
			try
			{
				this.AddSampleValues(NumValues, false);
				this.CheckOrder();
			}
			finally
			{
				this.EndUpdate();
			}
		}

		[Borland.Delphi.TMethodAttribute(4)]
		public static void LoadMapFromResource(TeeWorldSeries.TWorldSeries.WorldSeriesFactory Self, TeeMapSeries.TMapSeries Series, [In] string ShpName, [In] string ShxName)
		{
			Borland.Vcl.TResourceStream ShapeStream;
			// Both resources are looked up through the module handle found for ShpName, so ShxName
			// must be in that same module.
			System.IntPtr H = TeeWorldSeries.TWorldSeries.ResourceHandle(Self, ShpName);
			ShapeStream = new Borland.Vcl.TResourceStream(H, ShpName, (System.IntPtr)10);
			{
				try
				{
					Borland.Vcl.TResourceStream Relations = new Borland.Vcl.TResourceStream(H, ShxName, (System.IntPtr)10);
					try
					{
						// The shape data and the ShxName stream are read together into Series; the
						// nested finally blocks free Relations and then ShapeStream even if
						// loading throws.
						TeeSHP.Units.TeeSHP.LoadMap(Series, ShapeStream, Relations, (Borland.Vcl.TDataSet)null, "", "", true);
					}
					finally
					{
						Relations.Free();
					}
				}
				finally
				{
					ShapeStream.Free();
				}
			}
		}

		///<summary>
		///Sets the current world map
		///</summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TeeWorldSeries.TWorldMap Map
		{
			get
			{
				TeeWorldSeries.TWorldMap Result;
				Result = this.FMap;
				return Result;
			}
			[param: In] set
			{
				this.SetMap(value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public TeeMapSeries.TTeePolygonList get_Shapes()
		{
			TeeMapSeries.TTeePolygonList Result;
			Result = base.Shapes;
			return Result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Shapes([In] TeeMapSeries.TTeePolygonList Value)
		{
			base.Shapes = Value;
		}

		/// <summary>
		/// Returns false for the Shapes stored check; the shapes are rebuilt from Map by
		/// LoadMapShapes.
		/// </summary>
		public bool stored_Shapes()
		{
			bool Result;
			Result = false;
			return Result;
		}

		static TWorldSeries()
		{
			// Runs the TeeWorldSeries unit's static initialization before this class is first
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof (TeeWorldSeries.Units.TeeWorldSeries).TypeHandle);
		}

		/// <summary>
		/// Splits a filter line at its first space: the part before is the shape index and the rest
		/// is the label. For "12 Text", Pos gives 3, so the index is 12 and Text becomes "Text". A
		/// line with no space gives Pos 0 and an empty index part for StrToInt.
		/// </summary>
		private static int ParseFilterLine([In] string Value, ref string Text)
		{
			int Result = 0;
			int P = 0;
			P = Borland.Delphi.Units.System.Pos(" ", Value);
			Result = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.Copy(Value, 1, P - 1));
			Text = Borland.Delphi.Units.System.Copy(Value, P + 1, ((Value != null)?(Value.Length):0));
			return Result;
		}

		/// <summary>
		/// Labels each listed shape and, when a map is set, writes the marker that LoadMapShapes
		/// keeps; IDs are used directly as shape indices into the shapes already loaded.
		/// </summary>
		private static void LoadFilter([In] TeeWorldSeries.TWorldSeries Self, [In] string FilterName)
		{
			int ID = 0;
			int J = 0;
			int I = 0;
			Borland.Vcl.TStringList L = TeeWorldSeries.TWorldSeries.LoadStrings(Borland.Delphi.Units.System.ClassOf(Self) as TeeWorldSeries.TWorldSeries.WorldSeriesFactory, FilterName);
			string S = "";
			try
			{
				int First = 0;
				J = L.Count - 1;
				I = First;
				if (J >= I)
				{
					J ++;
					do
					{
						ID = TeeWorldSeries.TWorldSeries.ParseFilterLine(L.get_Strings(I), ref S);
						Self.Labels[ID] = S;
						if (Self.FMap != TeeWorldSeries.TWorldMap.wmNone)
						{
							Self.MandatoryValueList.Value[ID] = 1.2345678E+07;
						}
						I ++;
					}
					 while (I != J);
				}
			}
			finally
			{
				L.Free();
			}
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class WorldSeriesFactory : TeeMapSeries.TMapSeries.MapSeriesFactory
		{
			public WorldSeriesFactory()
			{
				this.FInstanceTypeHandle = typeof (TeeWorldSeries.TWorldSeries).TypeHandle;
				this.FClassParent = TeeMapSeries.TMapSeries.MapSeriesFactory.MapSeriesPrototype;
			}

			static WorldSeriesFactory()
			{
				TeeWorldSeries.TWorldSeries.WorldSeriesFactory.WorldSeriesPrototype = new TeeWorldSeries.TWorldSeries.WorldSeriesFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (typeof (TeeWorldSeries.TWorldSeries).TypeHandle);
			}

			/// <summary>
			/// Adds one sub-gallery entry, using the type's description, for each registered series
			/// type whose class is this prototype, in registration order.
			/// </summary>
			protected internal override void CreateSubGallery(TeEngine.TChartSubGalleryProc AddSubChart)
			{
				int I = 0;
				int First = 0;
				int Last = Chart.Units.Chart.TeeSeriesTypes.Count - 1;
				I = First;
				if (Last >= I)
				{
					Last ++;
					do
					{
						TeEngine.TTeeSeriesType SeriesType = Chart.Units.Chart.TeeSeriesTypes[I];
						if (object.Equals(SeriesType.SeriesClass, TeeWorldSeries.TWorldSeries.WorldSeriesFactory.WorldSeriesPrototype))
						{
							AddSubChart(SeriesType.Description);
						}
						I ++;
					}
					 while (I != Last);
				}
			}

			protected internal override string GetEditorClass()
			{
				string Result;
				Result = "TWorldSeriesEditor";
				return Result;
			}

			/// <summary>
			/// A sub-gallery position maps straight onto a TWorldMap value, so index 0 selects the
			/// first map; a series on a chart whose class is named TGalleryChart is left unchanged.
			/// </summary>
			protected internal override void SetSubGallery(TeEngine.TChartSeries ASeries, int Index)
			{
				if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.TControl.ClassName((Borland.Vcl.TControl.ControlClass)(Borland.Delphi.Units.System.ClassOf(ASeries.ParentChart) as TeEngine.TCustomAxisPanel.CustomAxisPanelFactory)), "TGalleryChart") != 0)
				{
					((TeeWorldSeries.TWorldSeries)(object)ASeries).Map = ((TeeWorldSeries.TWorldMap)((byte)Index));
				}
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result = new TeeWorldSeries.TWorldSeries(AOwner);
				return Result;
			}
		}
	}
}
