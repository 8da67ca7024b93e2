/*
 * Holds the static unit classes for the general, page and 3D chart editors. Each class's static
 * constructor forces the type initializers of the units it depends on to run, then calls its own
 * initialization method, whose body is empty. TeeEdiGene also shows a modal print preview for a
 * panel through ChartPreview. FontOfPersistent walks an object's class-typed properties by
 * reflection to find the first TTeeFont, descending into nested objects that are not components.
 * The holder classes only declare private static form fields.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace TeeEdiGene.Units
{
    using Borland.Vcl;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Chart.Units;
    using TeCanvas;
    using TeCanvas.Units;
    using TeePenDlg.Units;
    using TeeProcs;
    using TeeProcs.Units;
    using TeeNavigator.Units;
    using TeeEdiFont.Units;
    using TeeConst.Units;
    using TeEngine.Units;
    using TeeStore.Units;
    using TeeBrushDlg.Units;
    using TeePrevi;
    using TeePrevi.Units;
    using TeePreviewPanel.Units;
	public sealed class TeeEdiGene
	{
		/// <summary>
		/// The listed units' class constructors run, in this order, before InitializeGeneralEditor,
		/// so each one's static state is set up first; dropping or reordering an entry changes when
		/// that unit is initialized.
		/// </summary>
		static TeeEdiGene() {
            RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGene).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeNavigator).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeEdiFont).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TypInfo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeStore).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeBrushDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePrevi).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePreviewPanel).TypeHandle);
            #region initialization section
			InitializeGeneralEditor();
            #endregion initialization section
        } // initialization section 

        /// <summary>
        /// Shows TeePanel in a modal preview dialog owned by AOwner and returns only after the
        /// dialog has closed.
        /// </summary>
        public static void ChartPreview(          
          global::System.ComponentModel.Component AOwner ,
          TCustomTeePanel TeePanel )
        {
          TChartPreview v = new TChartPreview(AOwner);
          // The finally block frees the dialog even if ShowModal throws, then repaints TeePanel so
          // it is redrawn once the preview is gone.
          try {
            // The navigator class and the previewed panel are both assigned before ShowModal, so
            // they are in place when the dialog is shown.
            v.PageNavigatorClass = TChartPageNavigator.uv.cii;
            v.TeePreviewPanel1.Panel = TeePanel;
            ((TCustomForm)v).ShowModal();
          }
          finally {
            ((TControl)v).Free();
            ((TWinControl)TeePanel).Repaint();
          }
        }      
		  
        /// <summary> Units private types and constants declaration. </summary>
        static class GeneralFormHolder
        {
          /// <summary>
          /// Private static slots typed after the form classes, visible only inside this holder.
          /// </summary>
          private static TFormTeeGeneral TFormTeeGeneral;
          private static TChartPageNavigator TChartPageNavigator;
        }
		        
        /// <summary>
        /// Returns the first TTeeFont found among Instance's class-typed properties, searching
        /// depth first, or null if there is none; a font equal to FilterOut is skipped. Example: if
        /// Instance has a Pen property holding a non-component object and then a Font property
        /// holding a TTeeFont, Pen is searched first, and Font is returned only if that search
        /// yields null.
        /// </summary>
        internal static TTeeFont FontOfPersistent(
          MarshalByRefObject Instance , 
          [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] MarshalByRefObject FilterOut)
        { // 1  
          int I, 
            Count;
          MemberInfo PropInfo ;
          MemberInfo[] PropList;
          object AValue;
          TTeeFont Result = null; 
           
          PropList = TypInfo.GetPropList(Instance);
          // A null property list counts as zero properties, so the loop is skipped and null is
          // returned.
          Count = PropList != null ? PropList.Length : 0;
          if (Count > 0)
          while (true) { // for 
            for( I = 0 ; I  <=  Count - 1 ; I++ ) { // to
              PropInfo = PropList[I];
              // Only class-typed properties are read, since only they can hold a font or a nested
              // object worth searching.
              if (TTypeInfoHelper.TypeKind(TPropInfoHelper.TypeInfo(PropInfo)) == TTypeKind.tkClass) {
                // A null value fails both type tests below and is simply skipped.
                AValue = TypInfo.GetObjectProp(Instance, PropList[I], null);
                if (AValue is TTeeFont) {
                  // A font equal to FilterOut is passed over, and because it is a TTeeFont it is
                  // not searched into either; the scan goes on with the next property.
                  if (!object.Equals(AValue, FilterOut)) {
                    Result = AValue as TTeeFont;
                    break;
                  }                  
                }
                else
                  if ((AValue is MarshalByRefObject) && 
                      !(AValue is global::System.ComponentModel.Component)) {
                    // Component values are never descended into; any other MarshalByRefObject is
                    // searched recursively with the same FilterOut.
                    Result = FontOfPersistent(AValue as MarshalByRefObject, FilterOut);
                    // A null result from the nested search means the remaining properties are
                    // still scanned; the first non-null result ends the scan.
                    if (Result != null) break; // <-- for
                    
                  }  
                
                
              }
            } // to
            break;
          } // for
          return Result;
        } // 1
     
		#region initialization section
        /// <summary>
        /// Called last from the static constructor; with its empty body, the class constructor does
        /// nothing beyond running the dependent units' initializers.
        /// </summary>
        public static void InitializeGeneralEditor() {}
        #endregion initialization section
    }
}

namespace TeeEdiPage.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using TeeProcs.Units;
    using TeEngine.Units;
    using Chart.Units;
    using TeeEdiGene.Units;
    using TeeNavigator.Units;
    using TeePenDlg.Units;
    using TeeConst.Units;

    /// <summary>
    /// Page editor unit class; it follows the same pattern as TeeEdiGene and lists TeeEdiGene among
    /// its dependencies.
    /// </summary>
    public sealed class TeeEdiPage
	{
		/// <summary>
		/// Because TeeEdiGene is in this list, its static constructor, and with it
		/// InitializeGeneralEditor, has been run before InitializePageEditor is reached.
		/// </summary>
		static TeeEdiPage() {
            RuntimeHelpers.RunClassConstructor(typeof(TeeEdiPage).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGene).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeNavigator).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst).TypeHandle);
            #region initialization section
			InitializePageEditor();
            #endregion initialization section
        } // initialization section 

        /// <summary> Units private types and constants declaration. </summary>
        static class PageFormHolder {
          /// <summary>
          /// Private static slot for the page form, visible only inside this holder.
          /// </summary>
          private static TFormTeePage TFormTeePage;
        }
		
        #region initialization section
        /// <summary>
        /// Empty body; reached from the static constructor after all dependent units are
        /// initialized.
        /// </summary>
        public static void InitializePageEditor() {}
        #endregion initialization section
  }
}

namespace TeeEdi3D.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using TeeProcs.Units;
    using TeCanvas.Units;
    using TeEngine.Units;
    using Chart.Units;
    using TeeGalleryPanel.Units;
    using Series.Units;
    using TeeConst.Units;

	/// <summary>
	/// 3D editor unit class; its dependency list adds TeCanvas, TeeGalleryPanel and Series, and
	/// leaves out TeeEdiGene and Buttons.
	/// </summary>
	public sealed class TeeEdi3D
	{
		/// <summary>
		/// The same forced initialization as in the other unit classes, here ending with TeeConst
		/// before Initialize3DEditor is called.
		/// </summary>
		static TeeEdi3D() {
            RuntimeHelpers.RunClassConstructor(typeof(TeeEdi3D).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeGalleryPanel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Series).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst).TypeHandle);
            #region initialization section
			Initialize3DEditor();
            #endregion initialization section
        } // initialization section 

        /// <summary> Units private types and constants declaration. </summary>
        static class Tee3DFormHolder {
          /// <summary>
          /// Private static slot for the 3D form, visible only inside this holder.
          /// </summary>
          private static TFormTee3D TFormTee3D;
        }
		
        #region initialization section
        /// <summary>
        /// Empty body; called from the static constructor once every listed unit has been
        /// initialized.
        /// </summary>
        public static void Initialize3DEditor() {}
        #endregion initialization section
     }
}
