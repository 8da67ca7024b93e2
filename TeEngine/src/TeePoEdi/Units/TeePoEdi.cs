/*
 * Opens and embeds the editor form for a series pointer and registers that editor's class. The
 * static constructor forces the dependent units' initialization and then registers the editor
 * class. EditSeriesPointer builds a standalone modal dialog and frees it afterwards.
 * TeeInsertPointerForm instead hands the same editor class to the series form helper to be placed
 * inside a parent control.
 */
namespace TeePoEdi.Units
{
   using System;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using Borland.Vcl;
   using TeEngine;
   
   public sealed class TeePoEdi
   {
      static TeePoEdi()
      {
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg.Units.TeeBrushDlg).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeShadowEditor.Units.TeeShadowEditor).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
         RegisterPointerEditor();
      }
      
      /// <summary>
      /// Creates the editor owned by AOwner through the factory's class; the as cast yields null if
      /// the created form is not a TSeriesPointerEditor.
      /// </summary>
      public static Boolean EditSeriesPointer(Component AOwner, TSeriesPointer APointer)
      {
         TSeriesPointerEditor editor = TeePenDlg.Units.TeePenDlg.TeeCreateForm(TSeriesPointerEditor.SeriesPointerEditorFactory.chm, AOwner) as TSeriesPointerEditor;
         try
         {
            TeePenDlg.Units.TeePenDlg.PositionToCenter(editor);
            editor.Caption = "Pointer";
            // The pointer to edit travels to the form through its Tag.
            editor.Tag = APointer;
            // The inflate and color-each check boxes are hidden in this standalone dialog, and the
            // bottom panel is shown.
            editor.CBInflate.Hide();
            editor.CBColorEach.Hide();
            editor.PanelBottom.Visible = true;
            // Translation runs after caption and visibility are set, just before the form is
            // shown.
            TeeProcs.Units.TeeProcs.TeeTranslateControl(editor);
            editor.ShowModal();
            // Returns true whatever way the modal dialog is closed, because the result of
            // ShowModal is not checked.
            return true;
         }
         finally
         {
            // The finally block frees the form both after the dialog closes and when any step
            // above throws.
            editor.Free();
         }
      }
      
      /// <summary>
      /// Delegates to InsertSeriesForm with the pointer editor's class, the value 1, the title and
      /// the pointer, and returns the form it produces.
      /// </summary>
      public static TCustomForm TeeInsertPointerForm(TControl AParent, TSeriesPointer APointer, String Title)
      {
         return TeeEdiSeri.TFormTeeSeries.InsertSeriesForm(TeeEdiSeri.TFormTeeSeries.TeeSeriesFormInfo.chk, AParent, TSeriesPointerEditor.SeriesPointerEditorFactory.chm, 1, Title, APointer);
      }
      
      public static void RegisterPointerEditor()
      {
         // Registers the same class that both methods above create, so it can be found by name.
         Borland.Vcl.Units.Classes.RegisterClass(TSeriesPointerEditor.SeriesPointerEditorFactory.chm);
      }
      
   }
   
}
