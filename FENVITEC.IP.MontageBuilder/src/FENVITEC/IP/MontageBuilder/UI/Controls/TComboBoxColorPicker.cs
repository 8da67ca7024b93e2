/*
 * A ComboBox whose drop-down list is replaced by a TColorPicker. When the reflected CBN_DROPDOWN
 * notification arrives, WndProc shows the picker just below the control and does not pass the
 * message on. The combo holds one placeholder item, kept selected, and owner-draws it as a
 * rectangle filled with the current Color. The color lives in the picker. The picker's
 * SelectedColorChanged is forwarded through OnSelectedColorChanged, which raises this control's
 * own event and repaints the swatch.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi;
using FENVITEC.IP.MontageBuilder.UI.Controls;

namespace FENVITEC.IP.MontageBuilder.UI.Controls
{
	/// <summary>
	/// Compound ComboBox, that handles the task of a ColorPicker.
	/// </summary>
	[TUnitName("FENVITEC.IP.MontageBuilder.UI.Controls.ComboColorPicker")]
	public class TComboBoxColorPicker : System.Windows.Forms.ComboBox
	{
		/// <summary>
		/// Stores the actual color; the Color property reads and writes through it, so its null
		/// checks only matter before the constructor assigns it.
		/// </summary>
		private TColorPicker _colorPicker;

		/// <summary>
		/// Backing delegate for SelectedColorChanged; it is null while nobody subscribes.
		/// </summary>
		private EventHandler FSelectedColorChanged;

		private static readonly int WM_USER = 0x0400;
		/// <summary>
		/// Notifications that WinForms reflects back to the control carry this offset: 0x0400 +
		/// 0x1C00 = 0x2000, so a reflected WM_COMMAND arrives as 0x2111.
		/// </summary>
		private static readonly int WM_REFLECT = WM_USER + 0x1C00;
		private static readonly int WM_COMMAND = 0x0111;
		/// <summary>
		/// Notification code carried in the high word of wParam.
		/// </summary>
		private static readonly int CBN_DROPDOWN = 7;
		
		private void ShowDropDown()
		{
			if (_colorPicker != null)
				_colorPicker.Show(this, 0, this.Height);
		}

		private void HandleSelectedColorChanged(object sender, EventArgs e)
		{
			OnSelectedColorChanged (EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.Name = "TComboBoxColorPicker";
			this.SuspendLayout();

			this.DropDownWidth = 1;
			this.IntegralHeight = false;
			this.ItemHeight = 16;
			this.Size = new System.Drawing.Size(90, 21);

			this.ResumeLayout(false);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Index is -1 when there is no item to paint; the constructor adds only item 0.
			if(e.Index > -1)
			{
				e.Graphics.FillRectangle(new SolidBrush(Color), e.Bounds);

				Pen pen;
				// Shrunk by one pixel because DrawRectangle covers width + 1 pixels, which keeps
				// the right and bottom edges inside the bounds.
				Rectangle r = new Rectangle(
				    e.Bounds.X, 
					e.Bounds.Y, 
					e.Bounds.Width - 1, 
					e.Bounds.Height-1);

				// Only a state exactly equal to Focus gets the thick border; combined flags such
				// as Focus plus Selected take the normal branch.
				if(e.State != DrawItemState.Focus)
				{
					// Draw normal
					pen = new Pen(Color.FromArgb(172, 168, 153));
					e.Graphics.DrawRectangle(pen, r);
					pen.Dispose();
				}
				else
				{
					// Draw Focused
					pen = new Pen(Color.FromArgb(172, 168, 153), 3);
					e.Graphics.DrawRectangle(pen, r);
					pen.Dispose();
					
					Pen dashed = new Pen(Color.FromArgb(83, 87, 102), 1);
					dashed.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
					e.Graphics.DrawRectangle(dashed, r);
					dashed.Dispose();
				}
			}
		}

		protected override void WndProc(ref Message m)
		{
			// Swallowing the message keeps the base ComboBox from handling the drop-down itself.
			if(m.Msg ==  (WM_REFLECT + WM_COMMAND) && HIWORD((int)m.WParam) == CBN_DROPDOWN)
				ShowDropDown();
			else
				base.WndProc (ref m);
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			e.ItemHeight = 1;
		}

		public TComboBoxColorPicker() : base()
		{
			InitializeComponent();
			_colorPicker = new TColorPicker();
			// The placeholder item gives OnDrawItem an index 0 on which to paint the color swatch.
			this.Items.Add("Color");
			this.SelectedIndex = 0;

			this.DrawMode = DrawMode.OwnerDrawVariable;
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			// Relays picker changes to this control's subscribers.
			_colorPicker.SelectedColorChanged += new System.EventHandler(this.HandleSelectedColorChanged);
			
			SetStyle(ControlStyles.ResizeRedraw, true);  
			SetStyle(ControlStyles.DoubleBuffer, true);
		}

		public TComboBoxColorPicker(Color startingColor) : this()
		{
			this.Color = startingColor;
		}

		[Browsable(false)] 
		public Color Color
		{
			get 
            {
				if(_colorPicker!=null)
					return _colorPicker.Color;
                else
					return Color.Empty;
            }
			set 
			{
				if (_colorPicker!=null) 
					_colorPicker.Color = value;
			
				// Repaints even when there is no picker.
				Refresh();
			}
		}
		
		public void OnSelectedColorChanged(EventArgs e)
		{
			if (FSelectedColorChanged!=null) 
				FSelectedColorChanged (this, e);

			// Repaints after the handlers run so the swatch shows the new color.
			Refresh();
		}

		#region Utils

		public static int HIWORD(int n)
		{
			// Example: 0x00070000 shifted right 16 and masked gives 7, which is CBN_DROPDOWN.
			return (n >> 16) & 0xffff;
		}

		#endregion
		
		public event EventHandler SelectedColorChanged
		{
			// Synchronized locks the instance during add and remove so that concurrent
			// subscriptions are not lost.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				FSelectedColorChanged = Delegate.Combine(FSelectedColorChanged, value) as EventHandler;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				FSelectedColorChanged = Delegate.Remove(FSelectedColorChanged, value) as EventHandler;
			}
		}
	}
}
