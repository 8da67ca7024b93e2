/*
 * Registers the base function editor class with the VCL class registry when the type is first
 * initialized. The static constructor first forces the class constructors of the units it depends
 * on, then calls the registration method, so the chart engine, function editor and source editor
 * units are initialized before the registration runs.
 */
namespace TeeBaseFuncEdit.Units
{
   using System.Runtime.CompilerServices;
   
   public sealed class TeeBaseFuncEdit
   {
      static TeeBaseFuncEdit()
      {
         // RunClassConstructor runs each listed type's static constructor only if it has not run
         // yet, so this order sets when dependencies initialize, not how often.
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeFuncEdit.Units.TeeFuncEdit).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
         // Registration comes last so every unit forced above is ready when the class is
         // registered.
         RegisterBaseFunctionEditor();
      }
      
      public static void RegisterBaseFunctionEditor()
      {
         // RegisterClass records the class held by the factory's field so it can later be found by
         // name; the method is public, so it can also be called again outside the static
         // constructor.
         Borland.Vcl.Units.Classes.RegisterClass(TBaseFunctionEditor.BaseFunctionEditorFactory.chh);
      }
      
   }
   
}
