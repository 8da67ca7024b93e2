/*
 * Exception carrying a message, given either as plain text or as a composite format string with
 * arguments.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis {
    public class FractureAnalysisException : Exception {
        public FractureAnalysisException(string msg) : base(msg) {
        }

        /// <summary>
        /// string.Format fills the placeholders, so a placeholder index beyond the supplied
        /// arguments throws FormatException.
        /// </summary>
        public FractureAnalysisException(string msgFormat, params object[] args) :
            base(string.Format(msgFormat, args)) {
        }
    }
}
