/*
 * Shared form and list helpers for the chart editors. TeeCreateForm is the common path for
 * creating dialogs: it resolves the owner to a form, centres the new form and gives it a dialog
 * border. EditChartPen and the editors in the other units call it and then run ShowModal.
 * AddFormTo instead embeds a form inside a parent control and rescales it with TeeScaleForm. The
 * remaining helpers handle yes/no prompts, moving list items, value format strings, and cursor
 * name/value conversion, including the extra crTeeHand cursor mapped to 2020.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TeCanvas;

namespace TeePenDlg.Units
{
    public sealed class TeePenDlg
    {
        /// <summary>
        /// Border style for forms embedded by AddFormTo. Dialogs created by TeeCreateForm get
        /// bsDialog instead.
        /// </summary>
        public const TFormBorderStyle TeeFormBorderStyle = TFormBorderStyle.bsNone;

        static TeePenDlg()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtDlgs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitializePenUnit();
        }

        /// <summary>
        /// Centres on the owner form when an owner exists, otherwise on the screen. TeeCreateForm
        /// passes the owner resolved by ResolveOwnerForm here.
        /// </summary>
        public static void PositionToCenter([In] TForm Form)
        {
            if (TComponentHelper.get_Owner((Component)(Form)) != null)
            {
                Form.Position = TPosition.poOwnerFormCenter;
            }
            else
            {
                Form.Position = TPosition.poScreenCenter;
            }
        }

        /// <summary>
        /// A control is replaced by the form it sits on (the top-level form, because the second
        /// argument is true). If no form is found, the control itself is used. Null and non-control
        /// components pass through unchanged.
        /// </summary>
        internal static Component ResolveOwnerForm(Component AOwner)
        {
            Component result = AOwner;
            if (result != null && result is TControl)
            {
                result = Forms.GetParentForm((TControl)(result), true);
                if (result == null)
                {
                    result = AOwner;
                }
            }
            return result;
        }

        public static TForm TeeCreateForm(TForm.FormFactory FormClass, Component AOwner)
        {
            // The created form is owned by the resolved form, so it is placed relative to that
            // form. Align is cleared so the form keeps its own size and position instead of
            // filling a parent.
            TForm result = FormClass.__n44d8890f883820620ec58307(ResolveOwnerForm(AOwner)) as TForm;
            result.Align = TAlign.alNone;
            PositionToCenter(result);
            result.BorderStyle = TFormBorderStyle.bsDialog;
            return result;
        }

        internal static TPenDialog CreatePenDialog(Component AOwner, TChartPen ChartPen, [DefaultParameterValue(false)] [Optional, In] bool HideColor)
        {
            // The pen is assigned after the form is created, so the dialog can only read ThePen
            // once this method returns.
            TPenDialog result = (TPenDialog)(TeeCreateForm(TPenDialog.PenDialogFactory.cga, AOwner));
            result.ThePen = ChartPen;
            // HideColor only hides the colour button; the pen's colour keeps its current value.
            if (HideColor)
            {
                ((TControl)(result.BColor)).Hide();
            }
            return result;
        }

        public static bool EditChartPen(Component AOwner, TChartPen ChartPen, [DefaultParameterValue(false)] [Optional, In] bool HideColor)
        {
            bool result;
            TPenDialog penD;
            penD = CreatePenDialog(AOwner, ChartPen, HideColor);
            // The dialog is freed in finally even if ShowModal throws. The method returns true
            // only for modal result 1 (mrOK).
            try
            {
                result = ((TCustomForm)(penD)).ShowModal() == 1;
            }
            finally
            {
                ((TControl)(penD)).Free();
            }
            return result;
        }

        /// <summary>
        /// Sets Visible on every control given. A null or empty array leaves Length at -1, so the
        /// loop body never runs. With 3 controls, Length becomes 2, is then raised to 3, and i runs
        /// 0, 1, 2.
        /// </summary>
        public static void ShowControls([In] bool Show, [In] params TControl[] AControls)
        {
            int i;
            TControl[] controls;
            int Length;
            controls = AControls;
            Length = (controls != null ? controls.Length : 0) - 1;
            i = 0;
            if (Length >= i)
            {
                Length++;
                do
                {
                    AControls[i].Visible = Show;
                    i++;
                } while (i != Length);
            }
        }

        public static bool TeeYesNo([In] string Message, [DefaultParameterValue(null)] [Optional, In] TControl Owner)
        {
            bool result;
            // Builds the set bit by bit, so only the Yes and No buttons are shown.
            TMsgDlgButtons buttons = (TMsgDlgButtons)((1 << (int)TMsgDlgBtn.mbYes) | (1 << (int)TMsgDlgBtn.mbNo));
            // Resets the screen cursor to the default (0) so a busy cursor does not stay up while
            // the question is shown.
            Forms.Screen.Cursor = (TCursor)((short)(0));
            if (Owner != null)
            {
                // ClientOrigin is in screen coordinates, so the dialog opens 20 pixels right of
                // and 30 pixels below the owner's client area. A result of 6 (mrYes) is the only
                // answer that returns true.
                result = Dialogs.MessageDlgPos(Message, TMsgDlgType.mtConfirmation, buttons, 0, (Owner.ClientOrigin.X + 20), (Owner.ClientOrigin.Y + 30)) == 6;
            }
            else
            {
                result = Dialogs.MessageDlg(Message, TMsgDlgType.mtConfirmation, buttons, 0) == 6;
            }
            return result;
        }

        public static bool TeeYesNoDelete([In] string Message, [DefaultParameterValue(null)] [Optional, In] TControl Owner)
        {
            bool result;
            // Places Message into the delete-confirmation template, then asks with the same
            // positioning rules as TeeYesNo.
            result = TeeYesNo(SysUtils.Format(TeeConst.Units.TeeConst.TeeMsg_SureToDelete, new object[] { Message }), Owner);
            return result;
        }

        public static void AddFormTo([In] TForm AForm, [In] TWinControl AParent)
        {
            TeePenDlg.AddFormTo(AForm, AParent, null);
        }

        /// <summary>
        /// Embeds AForm inside AParent with no border or border icons. poDesigned keeps the Left
        /// and Top set here from being overridden by automatic positioning.
        /// </summary>
        public static void AddFormTo([In] TForm AForm, [In] TWinControl AParent, [In] System.MarshalByRefObject ATag)
        {
            AForm.Position = TPosition.poDesigned;
            AForm.BorderStyle = TeePenDlg.TeeFormBorderStyle;
            AForm.BorderIcons = (TBorderIcons)(0);
            ((TControl)(AForm)).Tag = ((object)(ATag));
            ((TControl)(AForm)).Parent = AParent;
            bool a;
            // Saves the parent's visibility and makes the parent visible while the form is shown,
            // then restores the saved value after Show.
            a = ((TControl)(((TControl)(AForm)).Parent)).Visible;
            ((TControl)(((TControl)(AForm)).Parent)).Visible = true;
            ((TCustomForm)(AForm)).Left = (4);
            ((TCustomForm)(AForm)).Top = (Borland.Vcl.Units.Math.Min((4), (System.Math.Abs((((TControl)(AParent)).ClientHeight - AForm.ClientHeight)) / 2)));
            // Called after Parent is assigned, because TeeScaleForm finds the host form by walking
            // up the Parent chain. Top is the smaller of 4 and half the height difference: with a
            // parent 300 high and a form 200 high, half the difference is 50, so Top is 4; equal
            // heights give 0.
            TeeScaleForm(AForm);
            ((TCustomForm)(AForm)).Show();
            ((TControl)(((TControl)(AForm)).Parent)).Visible = a;
        }

        /// <summary>
        /// The first entry is the localised default-format label; the rest are numeric format
        /// strings in the order they are listed.
        /// </summary>
        public static void AddDefaultValueFormats([In] TStrings AItems)
        {
            AItems.Add(TeeConst.Units.TeeConst.TeeMsg_DefValueFormat);
            AItems.Add("0");
            AItems.Add("0.0");
            AItems.Add("0.#");
            AItems.Add("#.#");
            AItems.Add("#,##0.00;(#,##0.00)");
            AItems.Add("00e-0");
            AItems.Add("#.0 \"x10\" E+0");
            AItems.Add("#.# x10E-#");
        }

        public static void TeeLoadArrowBitmaps([In] TBitmap AUp, [In] TBitmap ADown)
        {
            TeeProcs.Units.TeeProcs.TeeLoadBitmap(AUp, "TeeArrowUp", "");
            TeeProcs.Units.TeeProcs.TeeLoadBitmap(ADown, "TeeArrowDown", "");
        }

        /// <summary>
        /// Works in two passes. The first copies the selected items, with their objects, to Dest in
        /// source order. The second deletes them from Source. During deletion i is not advanced,
        /// because the next item moves into position i. With A and B selected in A, B, C, deleting
        /// at 0 removes A and then B, then C at 0 is kept and i moves to 1.
        /// </summary>
        public static void MoveList([In] TCustomListBox Source, [In] TCustomListBox Dest)
        {
            int i;
            int Length;
            Length = Source.Items.Count - 1;
            i = 0;
            if (Length >= i)
            {
                Length++;
                do
                {
                    if (Source.get_Selected(i))
                    {
                        Dest.Items.AddObject((Source.Items.get_Strings(i)), (object)((Source.Items.get_Objects(i))));
                    }
                    i++;
                } while (i != Length);
            }
            i = 0;
            while (i < Source.Items.Count)
            {
                if (Source.get_Selected(i))
                {
                    Source.Items.Delete(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Appends every string with its object to Dest, then clears Source. An empty Source still
        /// gets Clear.
        /// </summary>
        public static void MoveListAll([In] TStrings Source, [In] TStrings Dest)
        {
            int i;
            int Length;
            Length = Source.Count - 1;
            i = 0;
            if (Length >= i)
            {
                Length++;
                do
                {
                    Dest.AddObject((Source.get_Strings(i)), (object)((Source.get_Objects(i))));
                    i++;
                } while (i != Length);
            }
            Source.Clear();
        }

        /// <summary>
        /// The name crTeeHand is matched ignoring case and mapped to 2020; every other name goes to
        /// the VCL lookup, whose result is returned unchanged.
        /// </summary>
        public static bool TeeIdentToCursor([In] string AName, ref int ACursor)
        {
            bool result;
            if (string.Compare(AName, "crTeeHand", System.StringComparison.OrdinalIgnoreCase) == 0)
            {
                ACursor = 2020;
                result = true;
            }
            else
            {
                result = Controls.IdentToCursor(AName, ref ACursor);
            }
            return result;
        }

        /// <summary>
        /// S is given without the cr prefix: TeeHand becomes crTeeHand and yields 2020. An unknown
        /// name returns ACursor unchanged.
        /// </summary>
        public static TCursor TeeSetCursor([In] TCursor ACursor, [In] string S)
        {
            TCursor result;
            int icurValue = 0;
            if (TeeIdentToCursor("cr" + S, ref icurValue))
            {
                result = ((TCursor)(((short)((icurValue)))));
            }
            else
            {
                result = ACursor;
            }
            return result;
        }

        /// <summary>
        /// The reverse of TeeIdentToCursor: 2020 gives crTeeHand, and every other value goes to the
        /// VCL lookup.
        /// </summary>
        public static bool TeeCursorToIdent([In] int ACursor, ref string AName)
        {
            bool result;
            if (ACursor == 2020)
            {
                AName = "crTeeHand";
                result = true;
            }
            else
            {
                result = Controls.CursorToIdent(ACursor, ref AName);
            }
            return result;
        }

        /// <summary>
        /// Strips a leading cr in any letter case, so crArrow becomes Arrow. Null and shorter
        /// strings are returned as they are.
        /// </summary>
        internal static string DeleteCursorPrefix([In] string S)
        {
            string result = S;
            if (result != null && result.StartsWith("cr", System.StringComparison.OrdinalIgnoreCase))
            {
                result = result.Substring(2);
            }
            return result;
        }

        public static void TeeFillCursors([In] TComboFlat ACombo, [In] TCursor ACursor)
        {
            // Fills the combo between BeginUpdate and EndUpdate. Each VCL cursor name is passed to
            // the helper callback, and crTeeHand is passed last so it appears after the standard
            // cursors.
            ACombo.Items.BeginUpdate();
            ((TCustomCombo)(ACombo)).Clear();
            {
                TTempCursors tempC;
                tempC = new TTempCursors();
                try
                {
                    tempC.FCombo = ACombo;
                    Controls.GetCursorValues(new TGetStrProc(tempC.ProcGetCursors));
                    tempC.ProcGetCursors("crTeeHand");
                }
                finally
                {
                    // The helper is freed in finally even if filling the combo throws.
                    tempC.Free();
                }
            }
            ACombo.Items.EndUpdate();
            string cursorStr = null;
            // The cursor's name is looked up without its cr prefix. If the name is unknown, or
            // IndexOf does not find it, ItemIndex becomes -1 and nothing is selected.
            if (TeeCursorToIdent((short)(ACursor), ref cursorStr))
            {
                ACombo.ItemIndex = (ACombo.Items.IndexOf(DeleteCursorPrefix(cursorStr)));
            }
            else
            {
                ACombo.ItemIndex = (-1);
            }
        }

        /// <summary>
        /// The search starts at the control's parent, so the control itself is never returned even
        /// when it is a form. The result is the nearest ancestor form, or null when there is none.
        /// </summary>
        internal static TCustomForm FindParentCustomForm(TControl Control)
        {
            TCustomForm result = null;
            while (Control.Parent != null)
            {
                Control = Control.Parent;
                if (Control is TCustomForm)
                {
                    result = Control as TCustomForm;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Rescales only when the nearest ancestor is a TForm whose PixelsPerInch differs. Example:
        /// a host at 120 and a form at 96 give ScaleBy(120, 96), a factor of 1.25. The form's
        /// PixelsPerInch is then set to 120, so a second call does nothing.
        /// </summary>
        public static void TeeScaleForm(TForm AForm)
        {
            TCustomForm aForm;
            aForm = FindParentCustomForm(AForm);
            if (aForm != null && aForm is TForm && ((aForm as TForm).PixelsPerInch != AForm.PixelsPerInch))
            {
                ((TWinControl)(AForm)).ScaleBy((aForm as TForm).PixelsPerInch, AForm.PixelsPerInch);
                AForm.PixelsPerInch = (aForm as TForm).PixelsPerInch;
            }
        }

        /// <summary>
        /// Empty hook, called once at the end of the static constructor.
        /// </summary>
        public static void InitializePenUnit()
        {
        }
    }
}
