/*
 * Shows a two-column property grid in which each row pairs a caption with an editable value, and
 * the rows come either from a TInspectorItems collection (via Rebuild) or from a popup menu's
 * items (via SetProperties). Each row stores its TInspectorItem as the grid object in column 0,
 * and Item(row) reads it back; DrawCell, the mouse and key handlers, and the editors all look up
 * the row's item this way. CellType chooses how a value cell is drawn: it uses a menu item's
 * HelpContext, or the item's style number when the row has no menu item. One hidden combo box and
 * one hidden edit box are shared across all rows. DoPositionCombos moves them over the current
 * cell, and their change handlers write the value back to the item and call Changed.
 */
namespace TeeInspector
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using TeCanvas;
	using TeCanvas.Units;
	using TeeConst.Units;
	using TeeProcs.Units;
	using System;
	using System.ComponentModel;

	[TUnitNameAttribute("TeeInspector")]
	public partial class TTeeInspector : TStringGrid
	{
		/// <summary>
		/// Holds a single handler; adding a handler replaces the previous one, and removing clears
		/// it only if the same handler is passed.
		/// </summary>
		internal TNotifyEvent FOnExpandCollapse;
		/// <summary>
		/// Shared drop-down editor, created hidden in the constructor and parented to the
		/// inspector's parent rather than to the grid.
		/// </summary>
		internal TComboFlatGrid IComboGrid;
		/// <summary>
		/// Shared text editor for string, integer and double rows, created and parented the same
		/// way as the combo.
		/// </summary>
		internal TEditGrid IEditGrid;

		/// <summary>
		/// The result is true for colour, gradient, image, pen, brush and font styles, and for a
		/// button-style item that has an OnChange handler; the
		/// iiSelection/iiString/iiInteger/iiDouble tests are already implied by the iiButton test.
		/// </summary>
		internal bool CanDrawEllipsi(int ARow)
		{
			TInspectorItem AItem = Item(ARow);
			TInspectorItemStyle Style = AItem.Style;

			return (Style == TInspectorItemStyle.iiColor) ||
				(Style == TInspectorItemStyle.iiGradient) ||
				(Style == TInspectorItemStyle.iiImage) ||
				(Style == TInspectorItemStyle.iiPen) ||
				(Style == TInspectorItemStyle.iiBrush) ||
				(Style == TInspectorItemStyle.iiFont) ||
				((Style != TInspectorItemStyle.iiSelection) &&
				 (Style != TInspectorItemStyle.iiString) &&
				 (Style != TInspectorItemStyle.iiInteger) &&
				 (Style != TInspectorItemStyle.iiDouble) &&
				 (Style == TInspectorItemStyle.iiButton) &&
				 (AItem.FOnChange != null));
		}

		/// <summary>
		/// Returns -1 when the row has no item, or when its IData is set but is not a TMenuItem;
		/// returns the menu item's HelpContext for menu rows, and otherwise returns StyleToInt.
		/// DrawCell branches on this number.
		/// </summary>
		internal int CellType(int ARow)
		{
			int Result = -1;
			TInspectorItem AItem = Item(ARow);
			if (AItem != null)
			{
				if (AItem.IData != null)
				{
					if (AItem.IData is TMenuItem)
					{
						Result = (int)((TMenuItem)AItem.IData).HelpContext;
					}
				}
				else
				{
					Result = AItem.StyleToInt();
				}
			}
			return Result;
		}

		internal int ClickedCross(int X, int Y)
		{
			int Result = -1;
			// Scans every row, not just the row under the point, and returns the first expandable
			// row whose cross box contains (X, Y), or -1 if none does.
			for (int t = 0; t < RowCount; t++)
			{
				if (ItemExpandable(t))
				{
					TRect R = CellRect(0, t);
					// Indents by the nesting depth first, so the hit box matches the cross that
					// DrawCell draws in column 0.
					R.Left = R.Left + ItemOffset(t);
					R = ItemCrossRect(R);
					if ((X >= R.Left) && (Y >= R.Top) && (X <= R.Right) && (Y <= R.Bottom))
					{
						Result = t;
						break;
					}
				}
			}
			return Result;
		}

		internal void ComboChange(object Sender)
		{
			// A Tag on the combo means the combo was filled from a submenu. ItemIndex is used
			// directly as the submenu index, so the combo list must be in the same order as the
			// submenu.
			if (IComboGrid.Tag != null)
			{
				TMenuItem MenuItem = (IComboGrid.Tag as TMenuItem).get_Items(IComboGrid.ItemIndex);
				MenuItem.Checked = true;
				if (MenuItem.OnClick != null)
				{
					// Fires the menu item's click handler by hand, because setting Checked does
					// not invoke it.
					MenuItem.OnClick(MenuItem);
				}
			}
			else
			{
				TInspectorItem AItem = Item(Row);
				// An item's FOnSetItemIndex handler takes precedence; only without one is the
				// chosen text and object stored on the item.
				if (AItem.FOnSetItemIndex != null)
				{
					AItem.FOnSetItemIndex(Item(Row), IComboGrid.ItemIndex);
				}
				else
				{
					AItem.Value = IComboGrid.CurrentItem();
					AItem.Data = IComboGrid.SelectedObject();
				}
				AItem.Changed();
			}
		}

		internal void ComboKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// Escape closes the editor and returns focus to the grid without undoing any change
			// already applied by ComboChange.
			if (Key == Windows.VK_ESCAPE)
			{
				HideCombos();
				SetFocus();
			}
		}

		internal void CreateCombo()
		{
			IComboGrid = new TComboFlatGrid(this);
			IComboGrid.Name = "IComboGrid";
			// csDropDownList allows only picking from the list, so ComboChange always receives an
			// existing index.
			IComboGrid.Style = TComboBoxStyle.csDropDownList;
			IComboGrid.DropDownCount = 12;
			IComboGrid.ItemHeight = 21;
			IComboGrid.Visible = false;
			IComboGrid.OnChange = ComboChange;
			IComboGrid.OnKeyDown = ComboKeyDown;
		}

		internal void CreateEdit()
		{
			IEditGrid = new TEditGrid(this);
			IEditGrid.Name = "IEditGrid";
			IEditGrid.Visible = false;
			IEditGrid.BevelInner = TBevelCut.bvNone;
			IEditGrid.BevelKind = TBevelKind.bkFlat;
			IEditGrid.BorderStyle = TBorderStyle.bsNone;
			IEditGrid.OnChange = EditChange;
			IEditGrid.OnKeyDown = EditKeyDown;
		}

		internal void DrawCross(TRect R, bool Plus)
		{
			TCanvas ACanvas = Canvas;
			ACanvas.Brush.Style = TBrushStyle.bsSolid;
			ACanvas.Brush.Color = Graphics.clWhite;
			ACanvas.Pen.Color = Graphics.clGray;
			ACanvas.Pen.Width = 1;
			ACanvas.Pen.Style = TPenStyle.psSolid;
			ACanvas.Rectangle(R);

			int Middle = R.Top + 5;
			ACanvas.MoveTo(R.Left + 3, Middle);
			ACanvas.LineTo(R.Left + 8, Middle);

			if (Plus)
			{
				Middle = R.Left + 5;
				ACanvas.MoveTo(Middle, R.Top + 3);
				ACanvas.LineTo(Middle, R.Top + 8);
			}
		}

		/// <summary>
		/// Applies every keystroke to the item at once rather than waiting for Enter.
		/// </summary>
		internal void EditChange(object Sender)
		{
			TInspectorItem AItem = Item(Row);
			if (AItem.Style == TInspectorItemStyle.iiString)
			{
				AItem.Value = IEditGrid.Text;
			}
			else if (AItem.Style == TInspectorItemStyle.iiInteger)
			{
				// If the text does not parse, the default keeps the current value; for example,
				// "12a" leaves a value of 12 unchanged. Changed is still called afterwards.
				AItem.Value = SysUtils.StrToIntDef(IEditGrid.Text, Convert.ToInt32(AItem.Value));
			}
			else if (AItem.Style == TInspectorItemStyle.iiDouble)
			{
				AItem.Value = SysUtils.StrToFloatDef(IEditGrid.Text, Convert.ToDouble(AItem.Value));
			}
			AItem.Changed();
		}

		internal void EditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			switch (Key)
			{
				case Windows.VK_RETURN:
				case Windows.VK_ESCAPE:
					HideCombos();
					SetFocus();
					break;
				case Windows.VK_UP:
					HideCombos();
					SetFocus();
					// Up stops at MinRow, so the header row is never selected; Down stops at the
					// last row.
					if (Row > MinRow())
					{
						Row -= 1;
					}
					break;
				case Windows.VK_DOWN:
					HideCombos();
					SetFocus();
					if (Row < RowCount - 1)
					{
						Row += 1;
					}
					break;
			}
		}

		/// <summary>
		/// Only raises the event with the row's item; the handler is responsible for changing
		/// Expanded and rebuilding the rows.
		/// </summary>
		internal void ExpandCollapse(int ARow)
		{
			if (FOnExpandCollapse != null)
			{
				FOnExpandCollapse(Item(ARow));
			}
		}

		internal void HideCombos()
		{
			if (IComboGrid != null)
			{
				IComboGrid.Hide();
			}
			if (IEditGrid != null)
			{
				IEditGrid.Hide();
			}
		}

		internal void InternalSetHeader()
		{
			if (Header.Visible)
			{
				set_Cells(0, 0, TeeConst.TeeMsg_Property);
				set_Cells(1, 0, TeeConst.TeeMsg_Value);
			}
			else
			{
				// With the header hidden, row 0 is cleared so that data can be written into it.
				get_Rows(0).Clear();
			}
		}

		/// <summary>
		/// Builds an 11x11 box near the left of the given rect; for example, Left=100 and Top=50
		/// give X=116 and a box from (103,53) to (114,64).
		/// </summary>
		internal TRect ItemCrossRect(TRect R)
		{
			int X = R.Left + 16;
			TRect Result = new TRect();
			Result.Left = X - 13;
			Result.Top = R.Top + 3;
			Result.Bottom = R.Top + 14;
			Result.Right = X - 2;
			return Result;
		}

		/// <summary>
		/// Adds 16 pixels for each ancestor, so an item nested two levels deep is indented 32
		/// pixels.
		/// </summary>
		internal int ItemOffset(int ARow)
		{
			int Result = 0;
			TInspectorItem AParent = Item(ARow).Parent;
			while (AParent != null)
			{
				Result += 16;
				AParent = AParent.Parent;
			}
			return Result;
		}

		/// <summary>
		/// Returns the first row index that can hold data: 1 when a header is shown, otherwise 0.
		/// </summary>
		internal int MinRow()
		{
			if ((FHeader != null) && Header.Visible)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		internal void SetComboIndex()
		{
			Item(Row).FillItems(IComboGrid.Items);
			IComboGrid.ItemIndex = Item(Row).GetSelectedIndex(IComboGrid.Items);
		}

		internal void SetHeader(TInspectorHeader Value)
		{
			FHeader.Assign(Value);
		}

		internal void SetItems(TInspectorItems Value)
		{
			FItems.Assign(Value);
		}

		/// <summary>
		/// With a header, any row above 0 counts as valid; without one, any row counts as long as
		/// the collection has items. The row index itself is not checked against the count.
		/// </summary>
		internal bool ValidRow(int ARow)
		{
			if ((FHeader != null) && Header.Visible)
			{
				return ARow > 0;
			}
			else
			{
				return (Items != null) && (Items.Count > 0);
			}
		}

		protected internal void AddComboItem(string S, object AObject)
		{
			IComboGrid.Items.AddObject(S, AObject);
		}

		[MessageMethodAttribute(Controls.CM_ENABLEDCHANGED)]
		public virtual void CMEnabledChanged(ref TMessage Message)
		{
			base.CMEnabledChanged(ref Message);
			Invalidate();
		}

		/// <summary>
		/// Column 0 draws the indented caption and cross, and column 1 draws the value according to
		/// CellType. Header and other cells fall back to the base grid.
		/// </summary>
		protected internal override void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState)
		{
			InspectorGridState State = new InspectorGridState();
			State.AState = AState;
			State.ARect = ARect;
			State.ARow = ARow;

			TCanvas ACanvas = Canvas;

			// Draws a dotted gray line at the bottom of each cell, using the pen created by
			// TeeCreatePenSmallDots.
			if ((Options & TGridOptions.goHorzLine) != 0)
			{
				ACanvas.Pen.Handle = TeCanvas.TeeCreatePenSmallDots(Graphics.clGray, 0);
				ACanvas.MoveTo(State.ARect.Left, State.ARect.Bottom - 1);
				ACanvas.LineTo(State.ARect.Right - 1, State.ARect.Bottom - 1);
			}

			if ((State.ARow == 0) && Header.Visible)
			{
				TColor OldColor = ACanvas.Font.Color;
				ACanvas.Font.Assign(Header.Font);
				// On a selected header cell, keeps the canvas font colour that was set before the
				// header font was assigned.
				if ((State.AState & TGridDrawState.gdSelected) != 0)
				{
					ACanvas.Font.Color = OldColor;
				}
				ACanvas.TextOut(State.ARect.Left + 2, State.ARect.Top + 1, get_Cells(ACol, 0));
			}
			else if ((ACol == 1) && ValidRow(State.ARow))
			{
				// Narrows the rect to a 16-pixel swatch or button area starting 2 pixels in. For
				// example, a cell whose Left is 100 gets a swatch from 102 to 118; DrawItemText's
				// default text position is then 120, and GetDataRect spans 120 to 158.
				State.ARect.Left = State.ARect.Left + 2;
				State.ARect.Top = State.ARect.Top + 2;
				State.ARect.Bottom = State.ARect.Bottom - 1;
				State.ARect.Right = State.ARect.Left + 16;

				string Text;

				if (CellType(State.ARow) == 2)
				{
					TMenuItem MenuItem = GetMenuItem(ref State, this);
					if ((MenuItem != null) && (MenuItem.Tag != null))
					{
						// A menu item's Tag overrides the item's Value as the swatch colour.
						ACanvas.Brush.Color = (TColor)Convert.ToInt32(MenuItem.Tag);
					}
					else
					{
						ACanvas.Brush.Color = (TColor)Convert.ToInt32(Item(State.ARow).Value);
					}

					ACanvas.Pen.Style = TPenStyle.psSolid;
					ACanvas.Pen.Width = 1;

					// Black or gray swatches get a white outline so that they stay visible.
					if (Enabled && ((ACanvas.Brush.Color == Graphics.clBlack) || (ACanvas.Brush.Color == Graphics.clGray)))
					{
						ACanvas.Pen.Color = Graphics.clWhite;
					}
					else
					{
						ACanvas.Pen.Color = Graphics.clGray;
					}

					ACanvas.Rectangle(State.ARect.Left, State.ARect.Top + 1, State.ARect.Right - 3, State.ARect.Bottom - 2);

					Text = Graphics.ColorToString(ACanvas.Brush.Color);
					// Shortens a name such as "clRed" to "Red"; a colour with no "cl" name is left
					// as ColorToString returned it.
					if (Text.StartsWith("cl", StringComparison.Ordinal))
					{
						Text = Text.Substring(2);
					}

					ACanvas.Brush.Style = TBrushStyle.bsClear;
					DrawItemText(this, ref State, Text, -1, true);
				}
				else if (CellType(State.ARow) == 10)
				{
					DrawItemText(this, ref State, Convert.ToString(Item(State.ARow).Value), State.ARect.Left, true);
				}
				else
				{
					if (CellType(State.ARow) == 1)
					{
						TColor BackColor;
						if (Enabled && Item(State.ARow).Enabled)
						{
							BackColor = Color;
						}
						else
						{
							BackColor = Graphics.clSilver;
						}
						// The checkbox background turns silver when either the grid or the item is
						// disabled.
						TeeProcs.TeeDrawCheckBox(State.ARect.Left, State.ARect.Top, Canvas, GetItemChecked(this, State.ARow), BackColor, true);
					}
					else if ((CellType(State.ARow) != -1) && (GetMenuItemCount(this, ref State) == 0) && CanDrawEllipsi(State.ARow))
					{
						State.ARect.Bottom = State.ARect.Bottom - 1;
						State.ARect.Right = State.ARect.Right - 3;
						Windows.DrawFrameControl(ACanvas.Handle, ref State.ARect, (uint)Windows.DFC_BUTTON,
							(uint)(Windows.DFCS_BUTTONPUSH | Windows.DFCS_FLAT));
					}

					int MiddleY = (State.ARect.Top + State.ARect.Bottom) / 2;

					switch (CellType(State.ARow))
					{
						case 0:
							// A plain row shows its Value only when that value is a string; a
							// submenu or selection row shows the caption of its checked radio
							// sub-item, or else the item's Value.
							if ((GetMenuItemCount(this, ref State) == 0) && (Item(State.ARow).Style != TInspectorItemStyle.iiSelection))
							{
								if (CanDrawEllipsi(State.ARow))
								{
									DrawDottedUnderline(ref State, this);
								}
								if (Variants.VarIsStr(Item(State.ARow).Value))
								{
									DrawItemText(this, ref State, Convert.ToString(Item(State.ARow).Value), -1, true);
								}
							}
							else
							{
								Text = "";
								TMenuItem MenuItem = GetMenuItem(ref State, this);
								if (MenuItem != null)
								{
									for (int t = 0; t < MenuItem.Count; t++)
									{
										TMenuItem SubItem = MenuItem.get_Items(t);
										if (SubItem.RadioItem && SubItem.Checked)
										{
											Text = Menus.StripHotkey(SubItem.Caption);
											break;
										}
									}
								}
								else
								{
									Text = Convert.ToString(Item(State.ARow).Value);
								}

								if (Text != "")
								{
									DrawItemText(this, ref State, Text, State.ARect.Left, true);
								}
							}
							break;

						case 1:
							if (GetItemChecked(this, State.ARow))
							{
								Text = TeeConst.TeeMsg_Yes;
							}
							else
							{
								Text = TeeConst.TeeMsg_No;
							}
							DrawItemText(this, ref State, Menus.StripHotkey(Text), -1, true);
							break;

						case 3:
							{
								DrawDottedUnderline(ref State, this);
								TChartPen Pen = Item(State.ARow).Data as TChartPen;
								if (Pen != null)
								{
									// Copies the item's pen onto the canvas and draws a 30-pixel
									// sample line to the right of the swatch.
									TeCanvas.TeeSetTeePen(ACanvas.Pen, Pen, Pen.Color, ACanvas.Handle);
									ACanvas.MoveTo(State.ARect.Right + Pen.Width + 1, MiddleY);
									ACanvas.LineTo(State.ARect.Right + 30, MiddleY);
								}
							}
							break;

						case 4:
							{
								DrawDottedUnderline(ref State, this);
								TCustomTeeGradient Gradient = Item(State.ARow).Data as TCustomTeeGradient;
								if (Gradient != null)
								{
									if (Gradient.Visible)
									{
										// A temporary 3D canvas wraps the grid canvas so that the
										// gradient can paint into it; it is freed in finally even
										// if Draw raises.
										TTeeCanvas3D TmpCanvas = new TTeeCanvas3D();
										try
										{
											TmpCanvas.ReferenceCanvas = Canvas;
											Gradient.Draw(TmpCanvas, GetDataRect(ref State), 0);
										}
										finally
										{
											TmpCanvas.Free();
										}
									}
									else
									{
										DrawItemText(this, ref State, TeeConst.TeeMsg_None, -1, true);
									}
								}
							}
							break;

						case 6:
							DrawItemText(this, ref State, Convert.ToString(Item(State.ARow).Value), -1, true);
							break;

						case 7:
							{
								DrawDottedUnderline(ref State, this);
								TTeeFont AFont = Item(State.ARow).Data as TTeeFont;
								if (AFont != null)
								{
									if (Enabled && Item(State.ARow).Enabled)
									{
										ACanvas.Font.Color = AFont.Color;
									}
									else
									{
										ACanvas.Font.Color = Graphics.clGray;
									}
									ACanvas.Font.Name = AFont.Name;
									ACanvas.Font.Style = AFont.Style;
								}
								else
								{
									ACanvas.Font.Color = Graphics.clGray;
								}
								// EnableColor is false so that the font's own colour, set just
								// above, is kept; the row shows the font name drawn in that font.
								DrawItemText(this, ref State, ACanvas.Font.Name, -1, false);
							}
							break;

						case 8:
							{
								DrawDottedUnderline(ref State, this);
								TPicture Picture = Item(State.ARow).Data as TPicture;
								if ((Picture != null) && (Picture.Graphic != null))
								{
									Text = TeeConst.TeeMsg_Image;
								}
								else
								{
									Text = TeeConst.TeeMsg_None;
								}
								DrawItemText(this, ref State, Text, -1, true);
							}
							break;

						case 9:
							{
								DrawDottedUnderline(ref State, this);
								object Data = Item(State.ARow).Data;
								if (Data != null)
								{
									TChartBrush Brush = Data as TChartBrush;
									if (Brush.Image.Graphic != null)
									{
										ACanvas.Brush.Bitmap = Brush.Image.Bitmap;
									}
									else
									{
										ACanvas.Brush.Assign(Brush);
									}
								}

								if (GetMenuItem(ref State, this) != null)
								{
									// The menu item's Hint must hold an integer colour value,
									// since StrToInt raises otherwise. The background colour is
									// reset to the grid colour once the sample is filled.
									Windows.SetBkColor(ACanvas.Handle,
										(uint)Graphics.ColorToRGB((TColor)SysUtils.StrToInt(GetMenuItem(ref State, this).Hint)));
								}

								ACanvas.FillRect(GetDataRect(ref State));
								ACanvas.Brush.Style = TBrushStyle.bsSolid;

								if (GetMenuItem(ref State, this) != null)
								{
									Windows.SetBkColor(ACanvas.Handle, (uint)Graphics.ColorToRGB(Color));
								}
							}
							break;
					}
				}
			}
			else if ((ACol == 0) && ValidRow(State.ARow))
			{
				State.ARect.Left = State.ARect.Left + ItemOffset(State.ARow);
				// Text starts 16 pixels past the indent to leave room for the cross; the cross
				// shows a plus when the item is collapsed.
				Canvas.TextOut(State.ARect.Left + 16, State.ARect.Top + 2, get_Cells(ACol, State.ARow));

				if (ItemExpandable(State.ARow))
				{
					DrawCross(ItemCrossRect(State.ARect), !Item(State.ARow).Expanded);
				}
			}
			else
			{
				base.DrawCell(ACol, State.ARow, State.ARect, State.AState);
			}
		}

		/// <summary>
		/// With WhenVisible set, only the editors that are currently shown are moved. The grid's
		/// Left/Top are added because the editors belong to the grid's parent and so use its
		/// coordinates.
		/// </summary>
		protected internal void DoPositionCombos(bool WhenVisible)
		{
			TRect R = CellRect(Col, Row);

			if (IComboGrid != null)
			{
				if ((!WhenVisible) || IComboGrid.Visible)
				{
					IComboGrid.Left = Left + R.Left + 1;
					IComboGrid.Width = R.Right - R.Left + 1;
					IComboGrid.Top = Top + R.Top;
				}
			}

			if (IEditGrid != null)
			{
				if ((!WhenVisible) || IEditGrid.Visible)
				{
					// The edit box sits 2 pixels further right and 1 pixel lower than the combo,
					// so it fits inside the cell's frame.
					IEditGrid.Left = Left + R.Left + 1 + 2;
					IEditGrid.Width = R.Right - R.Left + 1 - 2;
					IEditGrid.Height = R.Bottom - R.Top + 1;
					IEditGrid.Top = Top + R.Top + 1;
				}
			}
		}

		protected internal TInspectorItem Item(int ARow)
		{
			return get_Objects(0, ARow) as TInspectorItem;
		}

		protected internal virtual bool ItemExpandable(int ARow)
		{
			TInspectorItem AItem = Item(ARow);
			return (AItem != null) &&
				((AItem.Style == TInspectorItemStyle.iiBrush) ||
				 (AItem.Style == TInspectorItemStyle.iiPen) ||
				 (AItem.Style == TInspectorItemStyle.iiGradient) ||
				 (AItem.Style == TInspectorItemStyle.iiImage) ||
				 (AItem.Style == TInspectorItemStyle.iiFont));
		}

		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			// Space acts like a left click 4 pixels inside the current value cell, then clears Key
			// so that the base grid does not handle it as well.
			if (Key == Windows.VK_SPACE)
			{
				TRect R = CellRect(1, Row);
				MouseDown(TMouseButton.mbLeft, default(TShiftState), R.Left + 4, R.Top + 4);
				Key = 0;
			}
			else if ((Key == Windows.VK_RIGHT) && ItemExpandable(Row))
			{
				ExpandCollapse(Row);
			}
			else
			{
				base.KeyDown(ref Key, Shift);
			}
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			// Builds the rows once streaming has finished, then selects the value cell of the
			// first data row.
			Rebuild();
			if (RowCount > MinRow())
			{
				MoveColRow(1, MinRow(), true, true);
			}
		}

		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			base.MouseMove(Shift, X, Y);

			TCursor NewCursor = Controls.crDefault;
			TGridCoord Coord = MouseCoord(X, Y);

			// Shows a hand cursor over an expand cross, or over the leftmost 16 pixels of an
			// enabled value cell that can show a button.
			if ((Coord.X == 0) && ValidRow(Coord.Y) && (ClickedCross(X, Y) != -1))
			{
				NewCursor = Controls.crHandPoint;
			}
			else if ((Coord.X == 1) && ValidRow(Coord.Y) && CanDrawEllipsi(Coord.Y))
			{
				TInspectorItem AItem = Item(Coord.Y);
				if ((AItem != null) && (AItem.Style != TInspectorItemStyle.iiSelection))
				{
					TRect R = CellRect(Coord.X, Coord.Y);
					R.Right = R.Left + 16;

					bool Inside = (X >= R.Left) && (Y >= R.Top) && (X <= R.Right) && (Y <= R.Bottom);
					if (Inside && AItem.Enabled)
					{
						NewCursor = Controls.crHandPoint;
					}
				}
			}

			Cursor = NewCursor;
		}

		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			// The state is captured before calling base so that the check uses the state that was
			// active when the button went up; after a column resize, the visible editors are
			// moved.
			TGridState OldState = FGridState;
			base.MouseUp(Button, Shift, X, Y);
			if (OldState == TGridState.gsColSizing)
			{
				DoPositionCombos(true);
			}
		}

		/// <summary>
		/// Sets RowCount to the number of visible items, at least 1, plus a header row when items
		/// exist. It returns the first data row. For example, 3 visible items with a header give
		/// RowCount 4, FixedRows 1 and a result of 1, while an empty collection with a header gives
		/// RowCount 1.
		/// </summary>
		protected internal int RecalcRowCount()
		{
			int Result = 0;
			for (int t = 0; t < Items.Count; t++)
			{
				if (Items[t].Visible)
				{
					Result++;
				}
			}

			RowCount = Borland.Vcl.Units.Math.Max(1, Result);

			if (Header.Visible)
			{
				Result = 1;
				if (Items.Count > 0)
				{
					RowCount += 1;
				}
			}
			else
			{
				Result = 0;
			}

			if (Header.Visible && (RowCount > 1))
			{
				FixedRows = 1;
			}

			return Result;
		}

		protected internal override void Resize()
		{
			base.Resize();
			if (ColCount > 0)
			{
				// Column 1 takes up whatever client width column 0 leaves.
				set_ColWidths(1, ClientWidth - get_ColWidths(0));
			}
			DoPositionCombos(true);
			// Moves the selection off the header row if a resize left it there.
			if ((Row == 0) && (RowCount > MinRow()))
			{
				MoveColRow(1, MinRow(), true, true);
			}
		}

		protected internal override bool SelectCell(int ACol, int ARow)
		{
			// Only value cells in valid rows can be selected, so column 0 never holds the focus
			// cell.
			return (ACol > 0) && ValidRow(ARow) && base.SelectCell(ACol, ARow);
		}

		protected internal override void SetParent(TWinControl AParent)
		{
			base.SetParent(AParent);
			TComponentState State = TComponentHelper.get_ComponentState(this);
			if (((State & TComponentState.csDestroying) == 0) && ((State & TComponentState.csDesigning) == 0))
			{
				// The editors become siblings of the grid. This is skipped at design time and
				// during destruction.
				IComboGrid.Parent = Parent;
				IEditGrid.Parent = Parent;
			}
		}

		protected internal override void TopLeftChanged()
		{
			DoPositionCombos(true);
		}

		public TTeeInspector(Component AOwner) : base(AOwner)
		{
			// The header and items are created before any grid property is set, because the Header
			// getter and the later calls depend on FHeader.
			FHeader = new TInspectorHeader();
			FHeader.Inspector = this;
			FHeader.Font.Color = Graphics.clNavy;

			FItems = new TInspectorItems(this, TInspectorItem.InspectorItemFactory.Instance);
			FItems.Inspector = this;

			Color = Graphics.clBtnFace;
			ColCount = 2;
			DefaultColWidth = 82;
			DefaultRowHeight = 19;
			FixedCols = 0;
			RowCount = 1;
			GridLineWidth = 0;
			Options = TGridOptions.goFixedVertLine | TGridOptions.goVertLine | TGridOptions.goHorzLine |
				TGridOptions.goColSizing | TGridOptions.goThumbTracking;

			Header.Update();

			CreateCombo();
			CreateEdit();

			// Under a Japanese locale, the font is switched to the default font name and size
			// returned by TeCanvas.
			if (SysUtils.SysLocale.PriLangID == Windows.LANG_JAPANESE)
			{
				Font.Name = TeCanvas.GetDefaultFontName;
				Font.Size = TeCanvas.GetDefaultFontSize;
			}
		}

		public override void Destroy()
		{
			// Frees the items before the header; base.Destroy runs last.
			FItems.Free();
			FHeader.Free();
			base.Destroy();
		}

		public void Clear()
		{
			// Hides the editors as well, so they are not left over rows that no longer exist.
			Items.Clear();
			HideCombos();
		}

		/// <summary>
		/// Writes each visible item's caption and object into consecutive rows, starting after the
		/// header row if there is one; hidden items take no row.
		/// </summary>
		public void Rebuild()
		{
			int tmpRow = RecalcRowCount();
			for (int t = 0; t < Items.Count; t++)
			{
				if (Items[t].Visible)
				{
					set_Cells(0, tmpRow, Items[t].Caption);
					set_Objects(0, tmpRow, Items[t]);
					tmpRow++;
				}
			}
		}

		public void SetProperties(TPopupMenu AMenu)
		{
			HideCombos();
			Items.Clear();

			int ItemCount = 0;

			if (AMenu != null)
			{
				// Runs the menu's OnPopup first, so that the menu items are updated before they
				// are read.
				if (AMenu.OnPopup != null)
				{
					AMenu.OnPopup(AMenu);
				}

				// Sizes the grid to the menu item count before any cells are written; it is
				// trimmed to the number of rows actually added after the loop.
				RowCount = AMenu.Items.Count;

				for (int t = 0; t < AMenu.Items.Count; t++)
				{
					TMenuItem MenuItem = AMenu.Items.get_Items(t);

					// Skips separators, disabled items and items whose HelpContext is 5.
					if ((!MenuItem.IsLine()) && MenuItem.Enabled && ((int)MenuItem.HelpContext != 5))
					{
						string S = Menus.StripHotkey(MenuItem.Caption);
						bool IsDialog = S.EndsWith("...", StringComparison.Ordinal);

						// A caption ending in "..." becomes a button row with every trailing dot
						// removed; for example, "Edit..." becomes "Edit".
						if (IsDialog)
						{
							while (S[S.Length - 1] == '.')
							{
								S = S.Remove(S.Length - 1, 1);
							}
						}

						ItemCount++;

						TInspectorItem NewItem = Items.Add() as TInspectorItem;
						NewItem.Caption = S;
						NewItem.Data = MenuItem.Tag;
						NewItem.IData = MenuItem;

						int tmpRow;
						if (Header.Visible)
						{
							// With a header, the first added item goes to row 1; without one, it
							// goes to row 0.
							tmpRow = ItemCount;
						}
						else
						{
							tmpRow = ItemCount - 1;
						}

						// A menu item with children becomes a selection row; other items keep the
						// default style.
						if (MenuItem.Count > 0)
						{
							NewItem.Style = TInspectorItemStyle.iiSelection;
						}
						else if (IsDialog)
						{
							NewItem.Style = TInspectorItemStyle.iiButton;
						}

						set_Cells(0, tmpRow, S);
						set_Objects(0, tmpRow, NewItem);
					}
				}
			}

			if (Header.Visible)
			{
				RowCount = ItemCount + 1;
			}
			else
			{
				RowCount = ItemCount;
			}

			// An inspector with no menu is disabled.
			Enabled = AMenu != null;
			set_ColWidths(1, ClientWidth - get_ColWidths(0));
		}

		[Browsable(false)]
		public event TNotifyEvent OnExpandCollapse
		{
			add
			{
				FOnExpandCollapse = value;
			}
			remove
			{
				if (FOnExpandCollapse == value)
				{
					FOnExpandCollapse = null;
				}
			}
		}

		[Browsable(true)]
		public TInspectorItems Items
		{
			get
			{
				return FItems;
			}
			// Goes through Assign on the existing collection instead of replacing the field, so
			// FItems keeps its instance. Header works the same way.
			set
			{
				SetItems(value);
			}
		}

		public new TColor Color
		{
			get
			{
				return base.Color;
			}
			set
			{
				base.Color = value;
			}
		}

		public bool stored_Color()
		{
			return base.stored_Color();
		}

		/// <summary>
		/// These redeclared properties forward unchanged to the base grid and add Browsable and
		/// DefaultValue attributes that match the constructor's settings.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(2)]
		public new int ColCount
		{
			get
			{
				return base.ColCount;
			}
			set
			{
				base.ColCount = value;
			}
		}

		[DefaultValue(82)]
		[Browsable(true)]
		public new int DefaultColWidth
		{
			get
			{
				return base.DefaultColWidth;
			}
			set
			{
				base.DefaultColWidth = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(19)]
		public new int DefaultRowHeight
		{
			get
			{
				return base.DefaultRowHeight;
			}
			set
			{
				base.DefaultRowHeight = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new int FixedCols
		{
			get
			{
				return base.FixedCols;
			}
			set
			{
				base.FixedCols = value;
			}
		}

		[DefaultValue(0)]
		[Browsable(true)]
		public new int GridLineWidth
		{
			get
			{
				return base.GridLineWidth;
			}
			set
			{
				base.GridLineWidth = value;
			}
		}

		[DefaultValue(1)]
		[Browsable(true)]
		public new int RowCount
		{
			get
			{
				return base.RowCount;
			}
			set
			{
				base.RowCount = value;
			}
		}

		[Browsable(true)]
		public TInspectorHeader Header
		{
			get
			{
				return FHeader;
			}
			set
			{
				SetHeader(value);
			}
		}

		/// <summary>
		/// Menu rows read the menu item's Checked state; a non-menu IData gives false; other rows
		/// convert Value to a boolean.
		/// </summary>
		private static bool GetItemChecked(TTeeInspector Self, int ARow)
		{
			bool Result = false;
			object IData = Self.Item(ARow).IData;
			if (IData != null)
			{
				if (IData is TMenuItem)
				{
					Result = ((TMenuItem)IData).Checked;
				}
			}
			else
			{
				Result = Convert.ToBoolean(Self.Item(ARow).Value);
			}
			return Result;
		}

		private static void DrawDottedUnderline(ref InspectorGridState State, TTeeInspector Self)
		{
			TCanvas ACanvas = Self.Canvas;
			TColor LineColor;
			if (Self.Enabled && Self.Item(State.ARow).Enabled)
			{
				LineColor = Graphics.clBlack;
			}
			else
			{
				LineColor = Graphics.clGray;
			}
			// Draws a short dotted dash near the bottom of the swatch, in black for enabled items
			// and gray for disabled ones.
			ACanvas.Pen.Handle = TeCanvas.TeeCreatePenSmallDots(LineColor, 0);
			ACanvas.MoveTo(State.ARect.Left + 4, State.ARect.Bottom - 6);
			ACanvas.LineTo(State.ARect.Left + 10, State.ARect.Bottom - 6);
		}

		private static TMenuItem GetMenuItem(ref InspectorGridState State, TTeeInspector Self)
		{
			return Self.Item(State.ARow).IData as TMenuItem;
		}

		private static int GetMenuItemCount(TTeeInspector Self, ref InspectorGridState State)
		{
			TMenuItem MenuItem = GetMenuItem(ref State, Self);
			if (MenuItem != null)
			{
				return MenuItem.Count;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// The area right of the swatch, up to 40 pixels past it, used for gradient and brush
		/// samples.
		/// </summary>
		private static TRect GetDataRect(ref InspectorGridState State)
		{
			TRect Result = new TRect();
			Result.Left = State.ARect.Right + 2;
			Result.Top = State.ARect.Top + 2;
			Result.Bottom = State.ARect.Bottom - 2;
			Result.Right = State.ARect.Right + 40;
			return Result;
		}

		/// <summary>
		/// A LeftPos of -1 places the text just right of the swatch. Enabled rows use the highlight
		/// text colour only when they are selected but not focused; disabled rows are silver when
		/// selected and gray otherwise.
		/// </summary>
		private static void DrawItemText(TTeeInspector Self, ref InspectorGridState State, string S, int LeftPos = -1, bool EnableColor = true)
		{
			if (LeftPos == -1)
			{
				LeftPos = State.ARect.Right + 2;
			}

			if (EnableColor)
			{
				if (Self.Enabled && Self.Item(State.ARow).Enabled)
				{
					if (((State.AState & TGridDrawState.gdSelected) != 0) && ((State.AState & TGridDrawState.gdFocused) == 0))
					{
						Self.Canvas.Font.Color = Graphics.clHighlightText;
					}
					else
					{
						Self.Canvas.Font.Color = Self.Font.Color;
					}
				}
				else if ((State.AState & TGridDrawState.gdSelected) != 0)
				{
					Self.Canvas.Font.Color = Graphics.clSilver;
				}
				else
				{
					Self.Canvas.Font.Color = Graphics.clGray;
				}
			}

			Self.Canvas.TextOut(LeftPos, State.ARect.Top, S);
		}
	}
}
