/*
 * List row for one error. The first column shows the well name or the error type name, the second
 * shows the exception message on a single line, and the row carries the error icon. Each
 * constructor sets Exception last because that setter triggers Update, which reads ItemName.
 */
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.DatabaseUpgrader.UI.Errors {
    class ErrorListViewItem : ListViewItem {
        
        #region Constants

        /// <summary>
        /// Index into the image list that the owning list view uses.
        /// </summary>
        private const int errorIconIndex = 0;

        #endregion

        #region Member Variables

        private Exception exception;

        #endregion

        #region Constructors

        public ErrorListViewItem( ErrorType type, Exception exception ) {
            Type = type;
            ItemName = type.ToString();
            Exception = exception;
        }

        public ErrorListViewItem( string wellName, Exception exception ) {
            Type = ErrorType.Well;
            ItemName = wellName;
            Exception = exception;
        }

        #endregion

        #region Properties

        public ErrorType Type { get; private set; }

        public string ItemName { get; private set; }

        public Exception Exception {
            get { return exception; }
            private set {
                exception = value;
                Update();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the row from scratch and needs a non-null Exception. Only "\r\n" pairs are
        /// replaced: "Line1\r\nLine2" shows as "Line1 Line2", while a lone "\n" is left in place.
        /// </summary>
        private void Update() {
            // Clear current values
            SubItems.Clear();

            // Update text with well name (or error type)
            Text = ItemName;

            // Add exception message with line breaks removed
            SubItems.Add( Exception.Message.Replace( "\r\n", " " ) );

            // Display error icon
            ImageIndex = errorIconIndex;
        }

        #endregion
    }
}
