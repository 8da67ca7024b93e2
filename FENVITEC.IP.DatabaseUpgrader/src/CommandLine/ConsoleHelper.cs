/*
 * Static helpers for coloured console output. Headers are cyan, info is yellow and errors are red.
 * Each coloured write sets its colour, writes one line, and puts back the colour captured when the
 * class was first used. The params overloads format their text with string.Format and then pass it
 * on to the plain overloads.
 */
using System;

namespace FENVITEC.IP.DatabaseUpgrader.CommandLine {
    class ConsoleHelper {

        /// <summary>
        /// Read once by the static initialiser, on first use of the class. RestoreColour always
        /// returns to this value.
        /// </summary>
        private static ConsoleColor originalColour = Console.ForegroundColor;

        #region Methods

        public static void WriteLine() {
            Console.WriteLine();
        }

        public static void RestoreColour() {
            Console.ForegroundColor = originalColour;
        }

        public static void WriteHeader( string text, params object[] args ) {
            WriteHeader( string.Format( text, args ) );
        }

        public static void WriteHeader( string text ) {
            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.WriteLine( text );
            RestoreColour();
        }

        public static void WriteInfo( string text, params object[] args ) {
            WriteInfo( string.Format( text, args ) );
        }

        public static void WriteInfo( string text ) {
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.WriteLine( text );
            RestoreColour();
        }

        public static void Write( string text, params object[] args ) {
            Write( string.Format( text, args ) );
        }

        public static void Write( string text ) {
            // Plain text is always written in the original colour, whatever colour an earlier
            // write left behind.
            RestoreColour();
            Console.WriteLine( text );
        }

        public static void WriteError( string text, params object[] args ) {
            WriteError( string.Format( text, args ) );
        }

        public static void WriteError( string text ) {
            Console.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine( text );
            RestoreColour();
        }

        /// <summary>
        /// The args fill in only the text placeholders. The exception's message and stack trace are
        /// printed afterwards on their own lines.
        /// </summary>
        public static void WriteError( string text, Exception exception, params object[] args ) {
            WriteError( string.Format( text, args ), exception );
        }

        public static void WriteError( string text, Exception exception ) {
            Console.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine( text );
            Console.WriteLine();
            Console.WriteLine( exception.Message );
            Console.WriteLine( exception.StackTrace );
            RestoreColour();
        }

        #endregion
    }
}
