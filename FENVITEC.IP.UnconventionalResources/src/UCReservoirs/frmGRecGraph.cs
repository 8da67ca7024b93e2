/*
 * Plots how much of the gas in storage is recovered as pressure drops, for the total, free and
 * adsorbed parts. The constructor stores the caller's Gas, Water, Rock and ReadForm objects and
 * then calls AddData. AddData sweeps pressure from PSc up toward g.Pres on copies of the gas and
 * rock. At each step it calls GStorageCap, turns each capacity into a recovery factor relative to
 * the last step, and loads three series into the chart. The axes are fixed to units picked by
 * rf.OutUnit.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using FENVITEC.IP.LowPermTools;
namespace FENVITEC.IP.UnconventionalResources.UCReservoirs
{
	public class frmGRecGraph : System.Windows.Forms.Form
	{
		/// <summary>
		/// Caller-owned inputs; AddData reads them and copies them but never changes them.
		/// </summary>
		private FENVITEC.IP.LowPermTools.Gas g = null;
		private FENVITEC.IP.LowPermTools.Water w = null;
		private FENVITEC.IP.LowPermTools.Rock r = null;
		private FENVITEC.IP.LowPermTools.ReadForm rf = null;
		/// <summary>
		/// The total, free and adsorbed curves. They are built in the constructor before AddData
		/// fills them.
		/// </summary>
		private FENVITEC.IP.LowPermTools.DataSeries gt = null;
		private FENVITEC.IP.LowPermTools.DataSeries gf = null;
		private FENVITEC.IP.LowPermTools.DataSeries ga = null;
		
		FENVITEC.IP.LowPermTools.Units un = new FENVITEC.IP.LowPermTools.Units();
		FENVITEC.IP.LowPermTools.MathFns m = new FENVITEC.IP.LowPermTools.MathFns();

		private System.ComponentModel.IContainer components;
		private FENVITEC.IP.LowPermTools.Chart2D chart2D1;
		
		/// <summary>
		/// InitializeComponent must run before AddData, because AddData writes into chart2D1, which
		/// is created there.
		/// </summary>
		public frmGRecGraph(FENVITEC.IP.LowPermTools.Gas g, FENVITEC.IP.LowPermTools.Water w, FENVITEC.IP.LowPermTools.Rock r,FENVITEC.IP.LowPermTools.ReadForm rf)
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
			
			// The sweep has 201 samples, but dp splits the range into 201 steps. So the last
			// sample is PSc + 200·dp, one step below g.Pres. For example, with PSc = 100 and Pres
			// = 10100, dp is about 49.75 and the last sample is about 10050.
			int n = 201;
			double dp = (maxP-g.PSc)/n;
			double[] p = new double[n];
			double[] gst = new double[p.Length];
			double[] gsf = new double[p.Length];
			double[] gsa = new double[p.Length];
			double[] zrgt = new double[p.Length];
			double[] zrgf = new double[p.Length];
			double[] zrga = new double[p.Length];
			
			// The sweep sets pressure on new Rock and Gas objects, so g.Pres and the results
			// stored on r are left as they were.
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
			
			for(int i = 0;i<p.Length;i++)
			{
				
				if(i ==0)
				{
					g2.Pres = g2.PSc;
					p[i] = g2.PSc;
				}
				else
				{
					p[i] = p[i-1] + dp;
					g2.Pres = p[i];
				}
				// GStorageCap gets r2 both as the target and as an argument. It leaves its results
				// in r2.Gst, Gsf and Gsa, which are read back at once, before the next pressure
				// overwrites them.
				r2.GStorageCap(g2,w,r2);
				gst[i] = r2.Gst;
				gsf[i] = r2.Gsf;
				gsa[i] = r2.Gsa;
			}
			
			// The recovery factor at each pressure is 1 minus the capacity there divided by the
			// capacity at the highest sampled pressure. For example, 25 against 100 gives 0.75.
			// The last point is always 0. If the top capacity is 0, that curve stays at the array
			// default of 0.
			for(int i = 0;i<zrgt.Length;i++)
			{
				if(gst[gst.Length-1] != 0)
				{
					zrgt[i] = 1.0 - gst[i]/gst[gst.Length - 1];
				}
				if(gsf[gst.Length-1] != 0)
				{
					zrgf[i] = 1.0 - gsf[i]/gsf[gsf.Length-1];
				}
				if(gsa[gst.Length-1] != 0)
				{
					zrga[i] = 1.0 - gsa[i]/gsa[gsa.Length-1];
				}
				
				// Pressures are converted from kPa to psia only after all three ratios use them,
				// and the array is changed in place. So m.Max(p) below already works in display
				// units.
				if(rf.OutUnit !=1)
				{
					p[i] = 
						un.UconvertNU(p[i],"kpaa","psia");
						
				}
				gt.AddPoint(new PointF(Convert.ToSingle(p[i]),Convert.ToSingle(zrgt[i])));
				

				gf.AddPoint(new PointF(Convert.ToSingle(p[i]),Convert.ToSingle(zrgf[i])));

				ga.AddPoint(new PointF(Convert.ToSingle(p[i]),Convert.ToSingle(zrga[i])));

			}

			
			double maxx = m.Max(p);
			
			double maxy = m.Max(gst);
			// The three elements of the Scale result are used as axis minimum, maximum and tick
			// spacing.
			double[] x = m.Scale(0.0,maxx,5.0);
			// Recovery factors are fractions, so the Y axis is fixed from 0 to 1 and not scaled to
			// the data.
			double[] y = m.Scale(0.0,1,5.0);
			// Clears the series list loaded from resources in InitializeComponent, so only the
			// three curves appear.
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
			gt.SeriesName = "Total Gas";
			gt.SymbolStyle.SymbolType = SymbolStyle.SymbolTypeEnum.Filled_Diamond;
			gt.SymbolStyle.BorderColor = System.Drawing.Color.Red;
			gt.SymbolStyle.FillColor = System.Drawing.Color.Yellow;
			gt.SymbolStyle.BorderThickness = 1.0f;
			
			gf.IsY2Data = false;
			gf.LineStyle.LineColor = Color.Green;
			gf.LineStyle.Thickness = 2.0f;
			gf.LineStyle.Pattern = System.Drawing.Drawing2D.DashStyle.Solid;
			gf.LineStyle.PlotMethod = LineStyle.PlotLinesMethodEnum.Normal;  
			gf.SeriesName = "Free Gas";
			gf.SymbolStyle.SymbolType = SymbolStyle.SymbolTypeEnum.Filled_Diamond;
			gf.SymbolStyle.BorderColor = System.Drawing.Color.Red;
			gf.SymbolStyle.FillColor = System.Drawing.Color.Yellow;
			gf.SymbolStyle.BorderThickness = 1.0f;
			
			ga.IsY2Data = false;
			ga.LineStyle.LineColor = Color.Red;
			ga.LineStyle.Thickness = 2.0f;
			ga.LineStyle.Pattern = System.Drawing.Drawing2D.DashStyle.Solid;
			ga.LineStyle.PlotMethod = LineStyle.PlotLinesMethodEnum.Normal;  
			ga.SeriesName = "Adsorbed Gas";
			ga.SymbolStyle.SymbolType = SymbolStyle.SymbolTypeEnum.Filled_Diamond;
			ga.SymbolStyle.BorderColor = System.Drawing.Color.Red;
			ga.SymbolStyle.FillColor = System.Drawing.Color.Yellow;
			ga.SymbolStyle.BorderThickness = 1.0f;
			
			chart2D1.C2XAxis.XLimMin = Convert.ToSingle(x[0]);
			chart2D1.C2XAxis.XLimMax = Convert.ToSingle(x[1]);
			chart2D1.C2XAxis.XTick = Convert.ToSingle(x[2]);
			// The label follows the same OutUnit test as the conversion above: 1 means kPa,
			// anything else means psia.
			if(rf.OutUnit == 1)
			{
				chart2D1.C2Label.XLabel = "Pressure, kPaa";
			}
			else
			{
				chart2D1.C2Label.XLabel = "Pressure, psia";
			}

			chart2D1.C2YAxis.YLimMin = Convert.ToSingle(y[0]);
			chart2D1.C2YAxis.YLimMax = Convert.ToSingle(y[1]);
			chart2D1.C2YAxis.YTick = Convert.ToSingle(y[2]);
			chart2D1.C2Label.YLabel = "Gas Recovery Factor";
			chart2D1.C2Title.Title = "Gas Recovery Components";
			chart2D1.C2Legend.IsLegendVisible = true;
			chart2D1.C2Legend.LegendPosition = Legend.LegendPositionEnum.BottomRight;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGRecGraph));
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
			this.chart2D1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chart2D1.Location = new System.Drawing.Point(12, 3);
			this.chart2D1.Name = "chart2D1";
			this.chart2D1.Size = new System.Drawing.Size(580, 580);
			this.chart2D1.TabIndex = 0;
			// 
			// frmGRecGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(604, 584);
			this.Controls.Add(this.chart2D1);
			this.Name = "frmGRecGraph";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Gas Recovery";
			this.ResumeLayout(false);
		}
	}
}
