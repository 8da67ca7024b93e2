/*
 * Builds a cross-tab chart from a data set: each record's group field picks or creates a series,
 * its label field picks a point, and its value field is added into that point or counted. The
 * property setters call Close whenever a setting changes, Load checks that everything needed is
 * set, and LoadDataSet does the scan. Extra group series carry the main Series in their Tag, so
 * RemoveSeries can free them before the next load or when the data set closes. An inner
 * TDBChartDataSource held in ISource relays data set check and close events back to this object.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeDBCrossTab
{
	[Borland.Delphi.TUnitNameAttribute("TeeDBCrossTab")]
	public partial class TDBCrossTabSource : TeeDBEdit.TTeeSeriesDBSource
	{
		internal void DataSourceCheckDataSet(Borland.Vcl.TDataSet ADataSet)
		{
			Refresh();
		}
		
		/// <summary>
		/// Wired to ISource.OnCloseDataSet and also called by SetActive on deactivation; points
		/// stay when KeepDataOnClose is set or no Series is attached.
		/// </summary>
		internal void DataSourceCloseDataSet(Borland.Vcl.TDataSet ADataSet)
		{
			if(!KeepDataOnClose && this.Series != null)
			{
				RemoveSeries();
			}
		}
		
		/// <summary>
		/// Scans the data set once from First to Eof. The bookmark and DisableControls taken here
		/// are undone in the finally block, so the cursor returns to its place even if a field
		/// lookup throws.
		/// </summary>
		internal void LoadDataSet()
		{
			RemoveSeries();
			Borland.Vcl.TDataSet dataSet = DataSet;
			nint bookmark = dataSet.GetBookmark();
			dataSet.DisableControls();
			try
			{
				Borland.Vcl.TField labelField;
				if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(LabelField, "") == 0)
				{
					labelField = null;
				}
				else
				{
					labelField = dataSet.FieldByName(LabelField);
				}
				TeEngine.TChartSeries target;
				Borland.Vcl.TField groupField;
				// Without a group field every record goes into the main Series, which is titled
				// after the value field; with one, the target series is looked up again for each
				// record.
				if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GroupField, "") == 0)
				{
					target = this.Series;
					this.Series.Title = ValueField;
					groupField = null;
				}
				else
				{
					target = null;
					groupField = dataSet.FieldByName(GroupField);
				}
				Borland.Vcl.TField valueField = dataSet.FieldByName(ValueField);
				// Starts at 1.0 so that under gfCount each record contributes one; every other
				// formula overwrites it with the field value.
				double value = 1.0;
				dataSet.First();
				while(!dataSet.Eof)
				{
					if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GroupField, "") != 0)
					{
						string groupTitle = groupField.AsString;
						target = FindSeries(this, groupTitle);
						if(target == null)
						{
							// Right after RemoveSeries the main Series has an empty title, so the
							// first group found takes it over and later groups get new series.
							if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Series.Title, "") == 0)
							{
								target = this.Series;
							}
							else
							{
								TeEngine.TChartSeries template = this.Series;
								// The new series has the template's class, owner and chart. It
								// copies the template's format and visibility, is not serialized,
								// and is hidden from the editor when HideSeries is set.
								target = Chart.Units.Chart.CreateNewSeries(Borland.Vcl.TComponentHelper.get_Owner(template), template.ParentChart, template.ClassType() as TeEngine.TChartSeries.SeriesClass, null);
								target.Clear();
								target.ManualData = true;
								target.AssignFormat(this.Series);
								target.ShowInLegend = template.ShowInLegend;
								target.Active = template.Active;
								target.Brush = template.Brush;
								target.Pen = template.Pen;
								target.DontSerialize = true;
								target.ShowInEditor = !HideSeries;
								target.SeriesColor = this.Series.ParentChart.GetFreeSeriesColor(true, null);
								// RemoveSeries frees the series tagged with the main Series.
								target.Tag = this.Series;
								// Pre-fills one zero point per label already in the main Series so
								// point indexes line up across series; with labels A and B
								// present, the new series starts as A=0, B=0.
								int labelCount = this.Series.XValues.Count;
								for(int i = 0; i < labelCount; i++)
								{
									target.Add(0.0, this.Series.Labels[i], (Borland.Vcl.TColor)(536870912));
								}
							}
							target.Title = groupTitle;
						}
					}
					if(Formula != TGroupFormula.gfCount)
					{
						value = valueField.AsFloat;
					}
					string label;
					int index;
					if(labelField == null)
					{
						label = "";
						// With no label field a series holds at most one point: the first record
						// adds it and every later record lands on index 0.
						if(target.XValues.Count > 0)
						{
							index = 0;
						}
						else
						{
							index = -1;
						}
					}
					else
					{
						label = labelField.AsString;
						index = target.Labels.IndexOfLabel(label, FCase);
					}
					// A new label is appended to the target, then each other series in the chart
					// gets zero points with that label until its count equals the target's; if the
					// target grows to 3 points and a series holds 2, that series gets one zero
					// point.
					if(index == -1)
					{
						target.Add(value, label, (Borland.Vcl.TColor)(536870912));
						TeEngine.TCustomAxisPanel chart = this.Series.ParentChart;
						int seriesCount = chart.SeriesCount();
						for(int i = 0; i < seriesCount; i++)
						{
							if(!Object.Equals(target, chart[i]))
							{
								int missing = target.XValues.Count - chart[i].XValues.Count;
								for(int k = 0; k < missing; k++)
								{
									chart[i].Add(0.0, label, (Borland.Vcl.TColor)(536870912));
								}
							}
						}
					}
					else
					{
						TeEngine.TChartValueList valueList = target.MandatoryValueList;
						// Formulas ordered at or before gfSum in TGroupFormula add to the existing
						// point; under any other formula an existing point keeps its first value.
						if(Formula <= TGroupFormula.gfSum)
						{
							valueList.Value[index] = valueList.Value[index] + value;
						}
					}
					dataSet.Next();
				}
			}
			finally
			{
				dataSet.GotoBookmark(bookmark);
				dataSet.FreeBookmark(ref bookmark);
				dataSet.EnableControls();
				this.Series.ParentChart.BroadcastSeriesEvent(this.Series, TeEngine.TChartSeriesEvent.seAdd);
			}
		}
		
		/// <summary>
		/// Frees each series in the parent chart whose Tag is the main Series, then empties the
		/// main Series unless it is being destroyed. Resetting its title lets the next grouped load
		/// reuse it.
		/// </summary>
		internal void RemoveSeries()
		{
			if(this.Series.ParentChart != null)
			{
				int i = 0;
				TeEngine.TCustomAxisPanel with_ = this.Series.ParentChart;
				// i only advances past series that are kept, so after a Free the same index is
				// tested again, and SeriesCount is read anew on each pass.
				while(i < with_.SeriesCount())
				{
					if(!Object.Equals(with_[i], this.Series) && Object.Equals(with_[i].Tag as TeEngine.TChartSeries, this.Series))
					{
						with_[i].Free();
					}
					else
					{
						i++;
					}
				}
			}
			if((Borland.Vcl.TComponentHelper.get_ComponentState(this.Series) & Borland.Vcl.TComponentState.csDestroying) == 0)
			{
				this.Series.Clear();
				this.Series.Title = "";
			}
		}
		
		/// <summary>
		/// Assigning the same data set again does nothing. Otherwise ISource is replaced by a fresh
		/// TDBChartDataSource and both event handlers are wired to it again. FreeNotification lets
		/// Notification clear DataSet when the data set is removed.
		/// </summary>
		internal void SetDataSet([System.Runtime.InteropServices.In] Borland.Vcl.TDataSet Value)
		{
			if(!Object.Equals(FDataSet, Value))
			{
				Close();
				FDataSet = Value;
				ISource.Free();
				ISource = new DBChart.TDBChartDataSource(null);
				if(FDataSet != null)
				{
					FDataSet.FreeNotification(this);
					ISource.SetDataSet(FDataSet, false);
				}
				ISource.OnCheckDataSet = new DBChart.TCheckDataSetEvent(this.DataSourceCheckDataSet);
				ISource.OnCloseDataSet = new DBChart.TCheckDataSetEvent(this.DataSourceCloseDataSet);
			}
		}
		
		/// <summary>
		/// Like the other setters below, calls Close only when the value differs, before storing
		/// it.
		/// </summary>
		internal void SetFormula([System.Runtime.InteropServices.In] TGroupFormula Value)
		{
			if(FFormula != Value)
			{
				Close();
				FFormula = Value;
			}
		}
		
		internal void SetGroup([System.Runtime.InteropServices.In] string Value)
		{
			if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FGroup, Value) != 0)
			{
				Close();
				FGroup = Value;
			}
		}
		
		internal void SetLabel([System.Runtime.InteropServices.In] string Value)
		{
			if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FLabel, Value) != 0)
			{
				Close();
				FLabel = Value;
			}
		}
		
		internal void SetValue([System.Runtime.InteropServices.In] string Value)
		{
			if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FValue, Value) != 0)
			{
				Close();
				FValue = Value;
			}
		}
		
		internal void SetCase([System.Runtime.InteropServices.In] bool Value)
		{
			if(FCase != Value)
			{
				Close();
				FCase = Value;
			}
		}
		
		/// <summary>
		/// Assigning null through DataSet runs SetDataSet, which closes the source and rebuilds
		/// ISource with no data set.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if(Operation == Borland.Vcl.TOperation.opRemove && FDataSet != null && Object.Equals(AComponent, FDataSet))
			{
				DataSet = null;
			}
		}
		
		/// <summary>
		/// Deactivating takes the same path as a data set close.
		/// </summary>
		protected internal override void SetActive([System.Runtime.InteropServices.In] bool Value)
		{
			base.SetActive(Value);
			if(!Active)
			{
				DataSourceCloseDataSet(DataSet);
			}
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class CrossTabSourceFactory : TeeDBEdit.TTeeSeriesDBSource.TeeDBSourceFactory
		{
			public CrossTabSourceFactory()
			{
				FInstanceTypeHandle = typeof(TDBCrossTabSource).TypeHandle;
				FClassParent = TeeDBEdit.TTeeSeriesDBSource.TeeDBSourceFactory.cjn;
			}
			
			static CrossTabSourceFactory()
			{
				cju = new TDBCrossTabSource.CrossTabSourceFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBCrossTabSource).TypeHandle);
			}
			
			public override object CreateSource(System.ComponentModel.Component AOwner)
			{
				object a = new TDBCrossTabSource(AOwner);
				return a;
			}
			
			/// <summary>
			/// Accepts any TCustomChart, where the base factory accepts only TCustomDBChart.
			/// </summary>
			public override bool Available(TeEngine.TCustomAxisPanel AChart)
			{
				bool a = (System.Object)AChart is Chart.TCustomChart;
				return a;
			}
			
			public override string Description()
			{
				string a = TeeConst.Units.TeeConst.TeeMsg_CrossTab;
				return a;
			}
			
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
			public override Borland.Delphi.ClassReference Editor()
			{
				Borland.Delphi.ClassReference a = TDBChartCrossTabEditor.DBChartCrossTabEditorFactory.cjv;
				return a;
			}
			
			public override bool HasSeries(TeEngine.TChartSeries ASeries)
			{
				bool a = (System.Object)ASeries.DataSource is TDBCrossTabSource;
				return a;
			}
		}

		/// <summary>
		/// Defaults: sum formula, case-sensitive matching, and group series hidden from the editor.
		/// </summary>
		public TDBCrossTabSource(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FFormula = TGroupFormula.gfSum;
			FCase = true;
			FHideSeries = true;
		}
		
		static TDBCrossTabSource()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDBCrossTab.Units.TeeDBCrossTab).TypeHandle);
		}
		
		/// <summary>
		/// Disposed_ turns a second call into a no-op; ISource is freed before base disposal.
		/// </summary>
		public override void Dispose()
		{
			if(!Disposed_)
			{
				ISource.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Loads only when a Series is set, the DataSet is set and active, and the helper gives
		/// nonzero for ValueField against ""; otherwise nothing changes.
		/// </summary>
		public override void Load()
		{
			if(this.Series != null && DataSet != null && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ValueField, "") != 0 && DataSet.Active)
			{
				LoadDataSet();
			}
		}
		
		/// <summary>
		/// Returns the first series in chart order whose title equals ATitle, comparing upper-cased
		/// copies when FCase is off; returns null when none matches. The main Series is included in
		/// the search.
		/// </summary>
		private static TeEngine.TChartSeries FindSeries([System.Runtime.InteropServices.In] TDBCrossTabSource Self, [System.Runtime.InteropServices.In] string ATitle)
		{
			TeEngine.TCustomAxisPanel chart = Self.Series.ParentChart;
			int count = chart.SeriesCount();
			if(Self.FCase)
			{
				for(int i = 0; i < count; i++)
				{
					if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(chart[i].Title, ATitle) == 0)
					{
						return chart[i];
					}
				}
			}
			else
			{
				string search = Borland.Vcl.Units.SysUtils.UpperCase(ATitle);
				for(int i = 0; i < count; i++)
				{
					if(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.UpperCase(chart[i].Title), search) == 0)
					{
						return chart[i];
					}
				}
			}
			return null;
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool Active
		{
			get
			{
				bool result = base.Active;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.Active = value;
			}
		}
		
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool CaseSensitive
		{
			get
			{
				bool result = FCase;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetCase(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.TDataSet DataSet
		{
			get
			{
				Borland.Vcl.TDataSet result = FDataSet;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetDataSet(value);
			}
		}
		
		[System.ComponentModel.DefaultValue((short)1)]
		[System.ComponentModel.Browsable(true)]
		public TGroupFormula Formula
		{
			get
			{
				TGroupFormula result = FFormula;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetFormula(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string GroupField
		{
			get
			{
				string result = FGroup;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetGroup(value);
			}
		}
		
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool HideSeries
		{
			get
			{
				bool result = FHideSeries;
				return result;
			}
			// Stores the value without calling Close, so a change only affects group series
			// created by later loads.
			set
			{
				FHideSeries = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string LabelField
		{
			get
			{
				string result = FLabel;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetLabel(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TeEngine.TChartSeries Series
		{
			get
			{
				TeEngine.TChartSeries result = base.Series;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				base.Series = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string ValueField
		{
			get
			{
				string result = FValue;
				return result;
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				SetValue(value);
			}
		}
	}
}
