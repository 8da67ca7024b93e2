/*
 * Draws one logical file as a clickable vertical tab inside its FilePanel. The tab shows a
 * selection or hover tint, a blue band for the file's depth span scaled against an externally set
 * MinDepth/MaxDepth range, a sampling-direction arrow, a load-status dot and a rotated caption
 * sized to fit. Assigning File derives the caption, the direction, the index unit and a fresh
 * SequenceOptions from GlobalOptions. Clicks are forwarded to the panel's TabClicked, and the
 * checkbox raises OnFileUpdated. BeginUpdate/EndUpdate nest a counter that holds back repaints
 * requested through update() until the outermost EndUpdate.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using FENVITEC.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	public class FileControl : Panel
	{
		FilePanel panel;
		/// <summary>
		/// True when the file's index spacing is zero or positive. It picks which way the green
		/// arrow points.
		/// </summary>
		bool downHole = true;
		/// <summary>
		/// The depth range that the full control height represents. The file's own span is drawn
		/// relative to it. It starts inverted until MinDepth and MaxDepth are assigned.
		/// </summary>
		double minDepth = double.MaxValue;
		double maxDepth = double.MinValue;
		string indexUnit = "FT";
		string caption = "";
		LogicalFileData file;
		SequenceOptions options;
		/// <summary>
		/// Counts nested BeginUpdate calls. While it is above zero, update() skips the repaint.
		/// </summary>
		int busyCount = 0;
		bool selected = false;
		bool highlighted = false;
		bool complete = false;
		String sourceFile = "";
		/// <summary>
		/// When true, a right-button press selects this tab the same way a left click does.
		/// </summary>
		bool rightClickSelect = true;
		CheckBox checkBox;
		
		bool isChecked = true;
		bool error = false;
		
		System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Raised after the checkbox state changes, with this control as sender.
		/// </summary>
		public FileChanged OnFileUpdated;

		public FileControl(FilePanel panel)
			: base()
		{
			InitializeComponent();
			this.DoubleBuffered = true;
			this.panel = panel;

			// The checkbox sits at the bottom-left corner, and OnResize moves it to keep it there.
			checkBox = new CheckBox();
			checkBox.Left = 2;
			checkBox.Top = this.Height - checkBox.Height;
			checkBox.BackColor = System.Drawing.Color.Transparent;
			checkBox.Text = "";
			checkBox.Checked = isChecked;
			checkBox.CheckedChanged += new EventHandler(checkBox_CheckedChanged);

			this.Controls.Add(checkBox);
		}
		
		/// <summary>
		/// Skipped while Busy, so a batch of property changes paints once at the final EndUpdate.
		/// Selected, Complete, resize and hover call Refresh directly and are not held back.
		/// </summary>
		void update()
		{
			if (!Busy)
				this.Refresh();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			
			//fill control if selected or highlighted
			if ( selected )
				using ( Brush brush = new SolidBrush( Color.FromArgb( 80, Color.Navy ) ) )
					pe.Graphics.FillRectangle( brush, this.ClientRectangle );
			else if ( highlighted )
				using ( Brush brush = new SolidBrush( Color.FromArgb( 15, Color.Navy ) ) )
					pe.Graphics.FillRectangle( brush, this.ClientRectangle );
			
			if ( file != null )
			{
				pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

				//blue highlight for the file depth range
				double depthRatio = 1;
				// Guarding min == max avoids dividing by zero, in which case the ratio stays 1.
				// Example: height 400 and range 1000..2000 give 0.4 px per unit, so a file
				// spanning 1200..1500 gets Y = 80 and Height = 120.
				if ( maxDepth != minDepth )
				{
					int scale = this.ClientRectangle.Height;
					depthRatio = scale / (maxDepth - minDepth);
				}
				
				// The band is skipped when either file depth is zero or the depths still hold
				// infinite values.
				if ( file.MinDepth != 0 && file.MaxDepth != 0 && !double.IsInfinity(file.MinDepth) && !double.IsNegativeInfinity(file.MaxDepth) )
				{
					Rectangle rect = new Rectangle();
					rect.Y = (int)( (file.MinDepth - MinDepth) * depthRatio);
					rect.Height = (int)((file.MaxDepth - file.MinDepth) * depthRatio);
					// Starting one pixel left and widening by one lets the band and its border
					// lines run across the full width.
					rect.X = -1;
					rect.Width = this.ClientRectangle.Width + 1;
					using ( Brush brush = new SolidBrush( Color.FromArgb( 100, Color.Blue ) ) )
					{
						pe.Graphics.FillRectangle( brush, rect );
						pe.Graphics.DrawLine( Pens.DarkBlue, new Point( rect.Left, rect.Top ), new Point( rect.Right, rect.Top ) );
						pe.Graphics.DrawLine( Pens.DarkBlue, new Point( rect.Left, rect.Bottom ), new Point( rect.Right, rect.Bottom ) );
					}
				}
				
				//curve sampling direction indicator
				using ( Pen pen = new Pen( Color.FromArgb( 120, Color.Green ), 5 ) )
				{
					pen.StartCap = LineCap.Round;
					pen.EndCap = LineCap.ArrowAnchor;
					
					if ( downHole )
						pe.Graphics.DrawLine( pen, 7, 5, 7, 30 );
					else
						pe.Graphics.DrawLine( pen, 7, 30, 7, 5 );
				}

				//load completion status indicator
				if ( complete )
					using ( Brush brush = new SolidBrush( Color.FromArgb( 255, Color.LightGreen ) ) )
						pe.Graphics.FillEllipse( brush, this.ClientRectangle.Width - 12, this.ClientRectangle.Height - 12, 7, 7 );
				else
					using ( Brush brush = new SolidBrush( Color.FromArgb( 255, Color.FromArgb( 210, 100, 45 ) ) ) )
						pe.Graphics.FillEllipse( brush, this.ClientRectangle.Width - 12, this.ClientRectangle.Height - 12, 7, 7 );
				
				//draw caption
				pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

				// After rotating 270 degrees the text runs upward. Drawing at x = -Height starts
				// it at the bottom edge, and the y offset centres the text height across the
				// control width.
				pe.Graphics.RotateTransform(270);

				Size captionSize = this.ClientRectangle.Size;
				// Trims a fifteenth off the length available to the caption, e.g. height 300 gives
				// 280.
				captionSize.Height = captionSize.Height - captionSize.Height / 15;  //fix too long texts to render vertically

				SizeF size;
				// The layout size is passed unrotated, and appropriateFont compares the text's
				// height with the width and its width with the length.
				using ( Font f = appropriateFont(pe.Graphics, 5, 50, captionSize, caption, this.Font, out size) )
					using ( Brush brush = new SolidBrush( Color.FromArgb( 192, Color.Black ) ) )
						pe.Graphics.DrawString(caption, f, brush, -this.ClientRectangle.Height, (this.ClientRectangle.Width - size.Height)/2);
			}
		}
		
		//Adjust fonts
		Font appropriateFont( Graphics graphics, float minFontSize, float maxFontSize, Size layoutSize, string text, Font font, out SizeF extent )
		{
			// Equal bounds mean a fixed size: the font is built at that size, measured and
			// returned without scaling.
			if (maxFontSize == minFontSize)
				font = new Font(font.FontFamily, minFontSize, font.Style);
			extent = graphics.MeasureString( text, font );
			if ( maxFontSize <= minFontSize )
				return font;

			// Scales the font by the tighter of two ratios, with the text height set against the
			// layout width and the text width against the layout height. Example: layout 40x280
			// and text measuring 200x20 at size 10 give wratio 2 and hratio 1.4, so the size
			// becomes 14, inside 5..50.
			float wratio = layoutSize.Width / extent.Height;
			float hratio = layoutSize.Height / extent.Width;
			float ratio = wratio < hratio ? wratio : hratio;
			float fontSize = font.Size * ratio;
			if ( fontSize < minFontSize )
				fontSize = minFontSize;
			else if ( fontSize > maxFontSize )
				fontSize = maxFontSize;
			
			// Returns a new font that the caller disposes, and re-measures so the caller's extent
			// matches it.
			font = new Font( font.FontFamily, fontSize, font.Style );
			extent = graphics.MeasureString( text, font );
			return font;
		}
		
		protected override void OnResize( EventArgs eventargs )
		{
			checkBox.Top = this.Height - checkBox.Height;
			
			this.Refresh();
			base.OnResize( eventargs );
		}
		
		protected override void OnMouseEnter(EventArgs e)
		{
			highlighted = true;
			this.Refresh();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			highlighted = false;
			this.Refresh();
			base.OnMouseLeave(e);
		}
		
		protected override void OnClick(EventArgs e)
		{
			// Selection is decided by the owning panel, not by this control.
			panel.TabClicked(this);
			base.OnClick(e);
		}
		
		protected override void OnDoubleClick(EventArgs e)
		{
			File.Data.ShowBrowser();
	    }
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if ( rightClickSelect && e.Button ==  MouseButtons.Right)
				panel.TabClicked(this);
			base.OnMouseDown(e);
		}
		
		public void BeginUpdate()
		{
			busyCount++;
		}
		
		/// <summary>
		/// The count is clamped at zero so an extra EndUpdate cannot go negative. Example: two
		/// BeginUpdate calls, then MinDepth and MaxDepth are set; the first EndUpdate leaves 1 and
		/// draws nothing, and the second reaches 0 and repaints once.
		/// </summary>
		public void EndUpdate()
		{
			busyCount--;
			if ( busyCount < 1 )
			{
				busyCount = 0;
				update();
			}
		}
		
		public double MinDepth
		{
			get
			{
				return minDepth;
			}
			set
			{
				if ( minDepth != value )
				{
					minDepth = value;
					update();
				}
			}
		}
		
		public double MaxDepth
		{
			get
			{
				return maxDepth;
			}
			set
			{
				if ( maxDepth != value )
				{
					maxDepth = value;
					update();
				}
			}
		}
		
		[Browsable(false)]
		public LogicalFileData File
		{
			get
			{
				return file;
			}
			set
			{
				// The value must be non-null, since the caption reads its ID and Sequence straight
				// away.
				if ( file != value )
				{
					file = value;
					
					caption = string.Format( "{0} ({1})", file.ID, file.Sequence );
					// A negative index spacing marks up-hole sampling.
					if ( file.Data.IndexSpacing < 0 )
						downHole = false;
					else
						downHole = true;
					
					// The global well unit overrides the file's own index unit only when the
					// option is on and a unit is set.
					if ( GlobalOptions.UseWellUnit && GlobalOptions.WellUnit != null )
						indexUnit = GlobalOptions.WellUnit;
					else
						indexUnit = file.IndexUnit;
					
					// Options are copied from GlobalOptions only when File changes. Later global
					// changes do not reach an already assigned file.
					options = new SequenceOptions();
					options.AutoCreateFrames = GlobalOptions.FramePerSequence;
					options.FramePrefix = GlobalOptions.FramePrefix;
					options.AutoCreateSource = GlobalOptions.UseSource;
					options.AutoUseLogicalfile = GlobalOptions.LogicalfilePerSequence;
					options.LogicalfilePrefix = GlobalOptions.LogicalfilePrefix;
					options.AutoCreateRecallLogKeys = GlobalOptions.UseRecallLogKeys;
					options.ExtendSet = GlobalOptions.ExtendSet;
					options.ExtendWell = GlobalOptions.ExtendWell;
					options.LoadAsArray = GlobalOptions.LoadAsArray;
					options.LoadAllCurves = GlobalOptions.LoadAllCurves;
					options.OverwriteCurve = GlobalOptions.OverwriteCurve;
					options.RenameCurve = GlobalOptions.RenameCurve;
					
					update();
				}
			}
		}
		
		[Browsable(false)]
		public SequenceOptions Options
		{
			get { return options; }
		}
		
		public bool Busy
		{
			get { return busyCount > 0; }
		}
		
		public String IndexUnit
		{
			get { return indexUnit; }
		}
		
		public bool Selected
		{
			get
			{
				return selected;
			}
			set
			{
				if ( value != selected )
				{
					selected = value;
					this.Refresh();
				}
			}
		}
		
		public String SourceFile
		{
			get { return sourceFile; }
			set { sourceFile = value; }
		}
		
		public bool CanBrowse
		{
			get { return file != null && file.Data.CanBrowse; }
		}
		
		public bool Complete
		{
			get
			{
				return complete;
			}
			set
			{
				// Pushes the flag into the file as well, so File must be set before Complete is
				// changed.
				if ( value != complete )
				{
					complete = value;
					File.Complete = complete;
					this.Refresh();
				}
			}
		} 

		public Boolean Checked
        {
			get { return isChecked; }
			set 
			{
				// Setting checkBox.Checked to a different value fires CheckedChanged, which also
				// raises OnFileUpdated.
				isChecked = value;
				checkBox.Checked = isChecked;
			}
        }

		public bool Highlighted
		{
			get { return highlighted; }
		}

		/// <summary>
		/// Keeps isChecked in step with user clicks and notifies the listener.
		/// </summary>
		void checkBox_CheckedChanged(object sender, EventArgs e)
		{
            isChecked = checkBox.Checked;
			if ( OnFileUpdated!=null)
                OnFileUpdated(this,new EventArgs());
		}

		public bool Error
		{
			get { return error; }
			set { error = value; }
		}
		
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
	
	/// <summary>
	/// Pairs a logical file with the load options chosen for it. It does not derive from EventArgs.
	/// </summary>
	public class FileSelectedEventArgs
	{
		LogicalFileData fileData;
		SequenceOptions options;
		
		public FileSelectedEventArgs( LogicalFileData fileData, SequenceOptions options )
		{
			this.fileData = fileData;
			this.options = options;
		}
		
		public LogicalFileData FileData
		{
			get { return fileData; }
		}
		
		public SequenceOptions Options
		{
			get { return options; }
		}
	}
}
