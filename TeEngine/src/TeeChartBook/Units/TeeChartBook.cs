/*
 * Declares the chart-book unit class. Its static constructor calls Initialize, and a private
 * nested class holds static fields of the new-chart event, delete-chart event and chart-book
 * types.
 */
namespace TeeChartBook.Units
{
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    #region TeeChartBook class

    public sealed class TeeChartBook
    {
        /// <summary>
        /// Runs once before the class is first used; Initialize has an empty body and is public, so
        /// callers may also invoke it directly.
        /// </summary>
        static TeeChartBook() {
            Initialize();
        }
        
        public static void Initialize() {
        }
        
        #region TeeChartBook class unit-level declarations
        
        private static class ChartBookReferences
        {
            private static TNewChartEvent TNewChartEvent;
            
            private static TDeleteChartEvent TDeleteChartEvent;
            
            private static TChartBook TChartBook;
        }
        #endregion
    }
    #endregion
}
