/*
 * Read-only snapshot of an exception, for display in a property grid. Message, StackTrace and
 * Source open in a multiline editor. Any inner exception is wrapped recursively, so the chain
 * becomes nested ErrorWrapper objects that the grid can expand level by level.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Reflection;

namespace FENVITEC.IP.DatabaseUpgrader.UI.Errors {
    public class ErrorWrapper {
        
        #region Constructors
        
        /// <summary>
        /// The exception must be non-null. InnerException stays null when there is no inner
        /// exception, and that ends the recursion.
        /// </summary>
        public ErrorWrapper( Exception exception ) {
            Type = exception.GetType();
            Message = exception.Message;
            StackTrace = exception.StackTrace;
            TargetSite = exception.TargetSite;
            Source = exception.Source;
            if ( exception.InnerException != null ) {
                InnerException = new ErrorWrapper( exception.InnerException );
            }
        }
        
        #endregion
        
        #region Properties
        
        public Type Type { get; private set; }
        
        [Editor( typeof( MultilineStringEditor ), typeof( UITypeEditor ) )]
        public string Message { get; private set; }
        
        [Editor( typeof( MultilineStringEditor ), typeof( UITypeEditor ) )]
        public string StackTrace { get; private set; }
        
        public MethodBase TargetSite { get; private set; }
        
        [Editor( typeof( MultilineStringEditor ), typeof( UITypeEditor ) )]
        public string Source { get; private set; }
        
        /// <summary>
        /// ExpandableObjectConverter lets the property grid expand the nested wrapper in place.
        /// </summary>
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        public ErrorWrapper InnerException { get; private set; }

        #endregion
    }
}
