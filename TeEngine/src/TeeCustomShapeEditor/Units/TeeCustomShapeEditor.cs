/*
 * Presents a TFormTeeShape shape editor in two ways. InsertTeeObjectForm embeds it by moving every
 * tab of its PC1 into a caller's page control. EditTeeCustomShape shows it as a modal dialog with
 * an added OK button, then frees it. InitializeShapeEditor does nothing.
 */
using System.ComponentModel;
using Borland.Vcl;

namespace TeeCustomShapeEditor.Units
{
	public sealed class TeeCustomShapeEditor
	{
		public static TFormTeeShape InsertTeeObjectForm(TPageControl APageControl, TeeProcs.TTeeCustomShape AShape)
		{
			// The form is created with no owner, so nothing frees it automatically and the caller
			// keeps it.
			TFormTeeShape aTFormTeeShape = TFormTeeShape.CreateForm(TFormTeeShape.ShapeKind.Instance, null, AShape, null);
			
			aTFormTeeShape.BorderStyle = TFormBorderStyle.bsNone;
			aTFormTeeShape.Parent = APageControl;
			aTFormTeeShape.Align = TAlign.alClient;
			
			TeePenDlg.Units.TeePenDlg.TeeScaleForm(aTFormTeeShape);
			
			// Assigning a tab to APageControl removes it from PC1, so index 0 is read again on
			// each pass until PC1 is empty.
			while (aTFormTeeShape.PC1.PageCount > 0)
			{
				TTabSheet aTab = aTFormTeeShape.PC1.get_Pages(0);
				aTab.PageControl = APageControl;
			}
			
			APageControl.ActivePage = APageControl.get_Pages(0);
			
			TeeProcs.Units.TeeProcs.TeeTranslateControl(aTFormTeeShape);
			
			return aTFormTeeShape;
		}
		
		
		public static void EditTeeCustomShape(Component AOwner, TeeProcs.TTeeCustomShape AShape, bool HideText = false)
		{
			TFormTeeShape aTFormTeeShape = TFormTeeShape.CreateForm(TFormTeeShape.ShapeKind.Instance, AOwner, AShape, null);
			
			try
			{
				aTFormTeeShape.BorderStyle = TFormBorderStyle.bsDialog;
				// The extra height makes room for the OK panel docked at the bottom.
				aTFormTeeShape.Height += 30;
				
				TPanel aPanel = new TPanel(aTFormTeeShape);
				aPanel.Height = 34;
				aPanel.BevelOuter = TBevelCut.bvNone;
				aPanel.Align = TAlign.alBottom;
				aPanel.Parent = aTFormTeeShape;
				
				TButton aButton = new TButton(aTFormTeeShape);
				
				aButton.Left = aTFormTeeShape.Width
				- 98;
				aButton.Top = 4;
				
				aButton.Caption = "OK";
				aButton.ModalResult = TModalResult.mrOk;
				
				aButton.Parent = aPanel;
				
				if (HideText)
				{
					aTFormTeeShape.TabText.Visible = false;
					aTFormTeeShape.TabShadow.Visible = false;
				}
				
				aTFormTeeShape.ShowModal();
			}
			finally
			{
				aTFormTeeShape.Free();
			}
		}
		
		public static void InitializeShapeEditor()
		{
		}
	}
}
