/*
 * Plots gas storage capacity against pressure, for the total, free and adsorbed parts. The
 * constructor stores the caller's Gas, Water, Rock and ReadForm objects and calls AddData. AddData
 * first sizes a pressure grid from a scaled maximum pressure in the display unit. It then calls
 * GStorageCap on copies of the rock and gas at each grid point, always in kPa, and converts
 * pressure and capacities back to the display unit before adding each point to a series. Last, it
 * rescales both axes from the values actually plotted.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using FENVITEC.IP.LowPermTools;
namespace FENVITEC.IP.UnconventionalResources.UCReservoirs
{
	public class frmGStGraph : System.Windows.Forms.Form
	{
		private FENVITEC.IP.LowPermTools.Gas g = null;
		private FENVITEC.IP.LowPermTools.Water w = null;
		private FENVITEC.IP.LowPermTools.Rock r = null;
		private FENVITEC.IP.LowPermTools.ReadForm rf = null;
		/// <summary>
		/// The total, free and adsorbed capacity curves, filled point by point inside the sweep
		/// loop.
		/// </summary>
		private FENVITEC.IP.LowPermTools.DataSeries gt = null;
		private FENVITEC.IP.LowPermTools.DataSeries gf = null;
		private FENVITEC.IP.LowPermTools.DataSeries ga = null;
		
		FENVITEC.IP.LowPermTools.Units un = new FENVITEC.IP.LowPermTools.Units();
		FENVITEC.IP.LowPermTools.MathFns m = new FENVITEC.IP.LowPermTools.MathFns();

		private System.ComponentModel.IContainer components;
		private FENVITEC.IP.LowPermTools.Chart2D chart2D1;
		
		/// <summary>
		/// InitializeComponent must run first, because AddData configures chart2D1.
		/// </summary>
		public frmGStGraph(FENVITEC.IP.LowPermTools.Gas g, FENVITEC.IP.LowPermTools.Water w, FENVITEC.IP.LowPermTools.Rock r,FENVITEC.IP.LowPermTools.ReadForm rf)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			this.Icon = (Icon)IpResources.ApplicationIcon;
			this.g = g;
			this.w = w;
			this.r = r;
			this.rf = rf;
			
			gt = new FENVITEC.IP.LowPermTools.DataSeries();
			gf = new FENVITEC.IP.LowPermTools.DataSeries();
			ga = new FENVITEC.IP.LowPermTools.DataSeries();
			
			AddData();

		}
		private void AddData()
		{
			double maxP = g.Pres; 
			double maxst = r.Gst;
			// Inputs are kPa and cm3/g. When OutUnit is not 1, the first range estimate is made in
			// psia and scf/ton.
			if(rf.OutUnit != 1)
			{
				maxP = un.UconvertNU(maxP,"kpaa","psia");	
				maxst = un.UconvertNU(maxst,"cm3/g","scf/ton");
			}
			double[] p = m.Scale(0.0,maxP,5.0);
			double[] gst = m.Scale(0.0,maxst,5.0);

			// One sample per 100 display units up to the scaled maximum. For example, a scaled
			// maximum of 5000 gives n = 50 and points at PSc, then 100, 200 and on to 4900.
			int n = Convert.ToInt32(Math.Ceiling(p[1]/100.0));
			double[] xpr = new double[n];
			double[] xgst = new double[xpr.Length];
			double[] xgsf = new double[xpr.Length];
			double[] xgsa = new double[xpr.Length];

			
			// Fresh objects take the changing pressure and results, so g and r keep their own
			// values.
			FENVITEC.IP.LowPermTools.Rock r2 = new FENVITEC.IP.LowPermTools.Rock();
			FENVITEC.IP.LowPermTools.Gas g2 = new FENVITEC.IP.LowPermTools.Gas();
			
			r2.Rhob = r.Rhob;
			r2.Phi = r.Phi;
			r2.Sg = r.Sg;
			r2.Sw = r.Sw;
			r2.AdSatFlag = r.AdSatFlag;
			r2.Toc = r.Toc;
			r2.GsLoC1 = r.GsLoC1;
			r2.GsLoC2 = r.GsLoC2;
			r2.GsLoC3 = r.GsLoC3;
			r2.GsLoN2 = r.GsLoN2;
			r2.GsLoCO2 = r.GsLoCO2;
			r2.PLC1 = r.PLC1;
			r2.PLC2 = r.PLC2;
			r2.PLC3 = r.PLC3;
			r2.PLN2 = r.PLN2;
			r2.PLCO2 = r.PLCO2;
			
			g2.YC1 = g.YC1;
			g2.YC2 = g.YC2;
			g2.YC3 = g.YC3;
			g2.YN2 = g.YN2;
			g2.YCO2 = g.YCO2;
			g2.Tres = g.Tres;
			g2.PSc = g.PSc;
			g2.TSc = g.TSc;
			
			r2.SwCorFlag = r.SwCorFlag;
			
			for(int i = 0;i<xpr.Length;i++)
			{
				
				if(i ==0)
				{
					g2.Pres = g2.PSc;
					if(rf.OutUnit!=1)
					{
						xpr[i] =
							un.UconvertNU(xpr[i],"psia","kpaa");
					}
					// The first point is always the standard pressure, PSc, which is already in
					// kPa.
					xpr[i] = g2.PSc;
				}
				else
				{
					// The step is 100 in the display unit, which is 100 kPa or 100 psia. For psia
					// it is converted to kPa before it is given to the gas object.
					xpr[i] = 100*i;
					if(rf.OutUnit!=1)
					{
						xpr[i] =
							un.UconvertNU(xpr[i],"psia","kpaa");
					}
					
					g2.Pres = xpr[i];
				}
				// Results come back on r2 in cm3/g with pressure in kPa. The branch below converts
				// them, and xpr as well, for display.
				r2.GStorageCap(g2,w,r2);
				if(rf.OutUnit ==1)
				{
					xgst[i] = r2.Gst;
					xgsf[i] = r2.Gsf;
					xgsa[i] = r2.Gsa;
				}
				else
				{
					xgst[i] = 
						un.UconvertNU(r2.Gst,"cm3/g","scf/ton");
					xgsf[i] = 
						un.UconvertNU(r2.Gsf,"cm3/g","scf/ton");
					xgsa[i] = 
						un.UconvertNU(r2.Gsa,"cm3/g","scf/ton");

					// Turns xpr back to psia so the plotted X value matches the axis label. The
					// value already went to g2.Pres in kPa.
					xpr[i]=
						un.UconvertNU(xpr[i],"kpaa","psia");

				}
				gt.AddPoint(new PointF(Convert.ToSingle(xpr[i]),Convert.ToSingle(xgst[i])));

				gf.AddPoint(new PointF(Convert.ToSingle(xpr[i]),Convert.ToSingle(xgsf[i])));

				ga.AddPoint(new PointF(Convert.ToSingle(xpr[i]),Convert.ToSingle(xgsa[i])));

			}

			
			// Rescales from the data that was actually plotted. It replaces the first estimate,
			// whose only use was to size the grid.
			maxP = m.Max(xpr);
			maxst = m.Max(xgst);
			p = m.Scale(0.0,maxP,5.0);
			gst = m.Scale(0.0,maxst,5.0);
			// Drops the series loaded from resources in InitializeComponent before adding the
			// three curves.
			chart2D1.C2DataCollection.DataSeriesList.Clear();
			chart2D1.C2DataCollection.Add(gt);
			chart2D1.C2DataCollection.Add(gf);
			chart2D1.C2DataCollection.Add(ga);
			chart2D1.C2Y2Axis.IsY2Axis = false;
			
			gt.IsY2Data = false;
			gt.LineStyle.LineColor = Color.Blue;
			gt.LineStyle.Thickness = 2.0f;
			gt.LineStyle.Pattern = System.Drawing.Drawing2D.DashStyle.Solid;
			gt.LineStyle.PlotMethod = LineStyle.PlotLinesMethodEnum.Normal;  
			gt.SeriesName = "Total Storage Cap";
			gt.SymbolStyle.SymbolType = SymbolStyle.SymbolTypeEnum.Filled_Diamond;
			gt.SymbolStyle.BorderColor = System.Drawing.Color.Red;
			gt.SymbolStyle.FillColor = System.Drawing.Color.Yellow;
			gt.SymbolStyle.BorderThickness = 1.0f;
			
			gf.IsY2Data = false;
			gf.LineStyle.LineColor = Color.Green;
			gf.LineStyle.Thickness = 2.0f;
			gf.LineStyle.Pattern = System.Drawing.Drawing2D.DashStyle.Solid;
			gf.LineStyle.PlotMethod = LineStyle.PlotLinesMethodEnum.Normal;  
			gf.SeriesName = "Free Gas Storage Cap";
			gf.SymbolStyle.SymbolType = SymbolStyle.SymbolTypeEnum.Filled_Diamond;
			gf.SymbolStyle.BorderColor = System.Drawing.Color.Red;
			gf.SymbolStyle.FillColor = System.Drawing.Color.Yellow;
			gf.SymbolStyle.BorderThickness = 1.0f;
			
			ga.IsY2Data = false;
			ga.LineStyle.LineColor = Color.Red;
			ga.LineStyle.Thickness = 2.0f;
			ga.LineStyle.Pattern = System.Drawing.Drawing2D.DashStyle.Solid;
			ga.LineStyle.PlotMethod = LineStyle.PlotLinesMethodEnum.Normal;  
			ga.SeriesName = "Adsorbed Gas Storage Cap";
			ga.SymbolStyle.SymbolType = SymbolStyle.SymbolTypeEnum.Filled_Diamond;
			ga.SymbolStyle.BorderColor = System.Drawing.Color.Red;
			ga.SymbolStyle.FillColor = System.Drawing.Color.Yellow;
			ga.SymbolStyle.BorderThickness = 1.0f;
			
			chart2D1.C2XAxis.XLimMin = Convert.ToSingle(p[0]);
			chart2D1.C2XAxis.XLimMax = Convert.ToSingle(p[1]);
			chart2D1.C2XAxis.XTick = Convert.ToSingle(p[2]);
			if(rf.OutUnit == 1)
			{
				chart2D1.C2Label.XLabel = "Pressure, kPaa";
			}
			else
			{
				chart2D1.C2Label.XLabel = "Pressure, psia";
			}
			
			chart2D1.C2YAxis.YLimMin = Convert.ToSingle(gst[0]);
			chart2D1.C2YAxis.YLimMax = Convert.ToSingle(gst[1]);
			chart2D1.C2YAxis.YTick = Convert.ToSingle(gst[2]);
			// The Y label uses the same OutUnit test as the capacity conversion, so the unit shown
			// always matches the values plotted.
			if(rf.OutUnit == 1)
			{
				chart2D1.C2Label.YLabel = "Gas Storage Capacity, scc/g";
			}
			else
			{
				chart2D1.C2Label.YLabel = "Gas Storage Capacity, scf/ton";
			}
			chart2D1.C2Title.Title = "Gas Storage Capacity Components";
			chart2D1.C2Legend.IsLegendVisible = true;
			chart2D1.C2Legend.LegendPosition = Legend.LegendPositionEnum.BottomLeft;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGStGraph));
			this.chart2D1 = new FENVITEC.IP.LowPermTools.Chart2D();
			
			this.SuspendLayout();
			// 
			// chart2D1
			// 
			this.chart2D1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right));
			this.chart2D1.C2ChartArea.ChartBackColor = System.Drawing.SystemColors.Control;
			this.chart2D1.C2ChartArea.ChartBorderColor = System.Drawing.SystemColors.Control;
			this.chart2D1.C2ChartArea.PlotBackColor = System.Drawing.Color.White;
			this.chart2D1.C2ChartArea.PlotBorderColor = System.Drawing.Color.Black;
			FENVITEC.IP.LowPermTools.DataCollection dataCollection1 = new FENVITEC.IP.LowPermTools.DataCollection();
			dataCollection1.DataSeriesIndex = 0;
			dataCollection1.DataSeriesList = ((System.Collections.ArrayList)(resources.GetObject("dataCollection1.DataSeriesList")));
			this.chart2D1.C2DataCollection = dataCollection1;
			this.chart2D1.C2Grid.GridColor = System.Drawing.Color.LightGray;
			this.chart2D1.C2Grid.GridPattern = System.Drawing.Drawing2D.DashStyle.Solid;
			this.chart2D1.C2Grid.GridThickness = 1F;
			this.chart2D1.C2Grid.IsXGrid = true;
			this.chart2D1.C2Grid.IsYGrid = true;
			this.chart2D1.C2Label.LabelFont = new System.Drawing.Font("Cambria", 12F);
			this.chart2D1.C2Label.LabelFontColor = System.Drawing.Color.Black;
			this.chart2D1.C2Label.TickFont = new System.Drawing.Font("Cambria", 12F);
			this.chart2D1.C2Label.TickFontColor = System.Drawing.Color.Black;
			this.chart2D1.C2Label.XLabel = "X Axis";
			this.chart2D1.C2Label.Y2Label = "Y2 Axis";
			this.chart2D1.C2Label.YLabel = "Y Axis";
			this.chart2D1.C2Legend.IsBorderVisible = true;
			this.chart2D1.C2Legend.IsLegendVisible = false;
			this.chart2D1.C2Legend.LegendBackColor = System.Drawing.Color.White;
			this.chart2D1.C2Legend.LegendBorderColor = System.Drawing.Color.Black;
			this.chart2D1.C2Legend.LegendFont = new System.Drawing.Font("Cambria", 12F);
			this.chart2D1.C2Legend.LegendPosition = FENVITEC.IP.LowPermTools.Legend.LegendPositionEnum.BottomRight;
			this.chart2D1.C2Legend.TextColor = System.Drawing.Color.Black;
			this.chart2D1.C2Title.Title = "Title";
			this.chart2D1.C2Title.TitleFont = new System.Drawing.Font("Cambria", 14.25F);
			this.chart2D1.C2Title.TitleFontColor = System.Drawing.Color.Black;
			this.chart2D1.C2XAxis.XLimMax = 10F;
			this.chart2D1.C2XAxis.XLimMin = 0F;
			this.chart2D1.C2XAxis.XTick = 2F;
			this.chart2D1.C2Y2Axis.IsY2Axis = false;
			this.chart2D1.C2Y2Axis.Y2LimMax = 100F;
			this.chart2D1.C2Y2Axis.Y2LimMin = 0F;
			this.chart2D1.C2Y2Axis.Y2Tick = 20F;
			this.chart2D1.C2YAxis.YLimMax = 10F;
			this.chart2D1.C2YAxis.YLimMin = 0F;
			this.chart2D1.C2YAxis.YTick = 2F;
			this.chart2D1.Font = new System.Drawing.Font("Cambria", 9.75F);
			this.chart2D1.Location = new System.Drawing.Point(12, 1);
			this.chart2D1.Name = "chart2D1";
			this.chart2D1.Size = new System.Drawing.Size(580, 580);
			this.chart2D1.TabIndex = 0;
			// 
			// frmGStGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(604, 584);
			this.Controls.Add(this.chart2D1);
			this.Name = "frmGStGraph";
			this.Text = "Gas Storage Capacity";
			this.ResumeLayout(false);
		}
	}
}
