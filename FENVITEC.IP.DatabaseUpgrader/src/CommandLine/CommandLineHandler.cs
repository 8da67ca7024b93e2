/*
 * Turns command-line arguments into commands and runs the first executable one. That command
 * either shows help, writes an example package file, or loads a package file and upgrades it, with
 * an optional log file. Process writes a version header, parses the arguments, and shows help when
 * nothing usable was given. All output goes through ConsoleHelper. Dispose puts back the console
 * colour that ConsoleHelper captured, so the handler should be used inside a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

using FENVITEC.IP.DatabaseUpgrader.Upgrade;

namespace FENVITEC.IP.DatabaseUpgrader.CommandLine {
    class CommandLineHandler : IDisposable {

        #region Constants

        /// <summary>
        /// Relative name, so -example writes the file into the current working directory.
        /// </summary>
        private const string examplePackageFileName = "ExamplePackage.upgrade";

        /// <summary>
        /// Arguments that do not start with this prefix are ignored without any message.
        /// </summary>
        private const string argumentPrefix = "-";

        #endregion

        #region IDisposable pattern

        /// <summary>
        /// Returns the console to the colour it had when ConsoleHelper was first used, even if
        /// processing stopped part way through a coloured write.
        /// </summary>
        public void Dispose() {
            ConsoleHelper.RestoreColour();
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Empty arguments, or arguments that are all unrecognised or dropped, end up showing help
        /// instead of doing anything.
        /// </summary>
        public void Process( string[] args ) {

            // Output command-line header
            WriteConsoleHeader();

            // Parse arguments
            IList<Command> commands = ParseArguments( args );

            // If commands to execute
            if ( commands.Count > 0 ) {
                
                // Execute first called command
                ExecuteCommands( commands );

            // Otherwise
            } else {

                // Show help
                ShowHelp();
            }
        }

        private void WriteConsoleHeader() {
            // The version shown is the one of the assembly that contains this class.
            Assembly assembly = Assembly.GetAssembly( GetType() );

            ConsoleHelper.WriteLine();
            ConsoleHelper.WriteHeader( "{0} (v{1})", Constants.ApplicationName, assembly.GetName().Version );
            ConsoleHelper.WriteLine();
        }

        /// <summary>
        /// Keeps every recognised argument in the order given, duplicates included. Unknown flags
        /// are dropped. -p and -l are also dropped when their value is missing or only whitespace.
        /// Lower-casing happens only when a colon is present, so "-P:x" becomes "-p" but "-HELP"
        /// without a colon matches nothing. A value after a help or example flag, as in "-help:x",
        /// is ignored.
        /// </summary>
        private IList<Command> ParseArguments( string[] args ) {
            List<Command> commands = new List<Command>();

            // For each argument
            foreach ( string arg in args ) {
                
                // Reset flags
                Command command = null;

                // If argument is a valid parameter
                if ( arg.StartsWith( argumentPrefix ) ) {
                    
                    // Parse argument
                    string argCommand = arg;
                    // Stays null when the argument has no colon, so "-p" on its own never yields a
                    // Package command.
                    string argValue = null;

                    // Splits at the first colon only, so a value that contains colons stays whole:
                    // "-p:C:\db.upgrade" gives command "-p" and value "C:\db.upgrade".
                    int argPosition = arg.IndexOf( ':' );
                    if ( argPosition != -1 ) {
                        argCommand = arg.Substring( 0, argPosition ).ToLower();
                        argValue = arg.Substring( argPosition + 1 );
                    }

                    switch ( argCommand ) {
                        case "-?":
                        case "-h":
                        case "-help":
                            command = new Command( CommandType.Help );
                            break;
                        case "-example":
                            command = new Command( CommandType.Example );
                            break;
                        case "-p":
                        case "-package":
                            if ( !string.IsNullOrWhiteSpace( argValue ) ) {
                                command = new Command( CommandType.Package, argValue );
                            }
                            break;
                        case "-l":
                        case "-log":
                            if ( !string.IsNullOrWhiteSpace( argValue ) ) {
                                command = new Command( CommandType.Log, argValue );
                            }
                            break;
                    }
                }

                // If command detected
                if ( command != null ) {
                    commands.Add( command );
                }
            }

            return commands;
        }

        private void ExecuteCommands( IList<Command> commands ) {
            // Only the first command whose IsExecutable is true is run. Any later executable
            // commands are ignored, and help is shown if none qualifies.
            Command command = commands.FirstOrDefault( c => c.IsExecutable );
            if ( command == null ) {
                ShowHelp();
                return;
            }
            // Command types without a case here do nothing when picked.
            switch ( command.Type ) {
                default:
                    break;
                case CommandType.Help:
                    ShowHelp();
                    break;
                case CommandType.Package:
                    // The log file is taken from the first log command wherever it appears, before
                    // or after the package argument. Extra log commands are ignored.
                    Command logCommand = commands.FirstOrDefault( c => c.Type == CommandType.Log );
                    if ( logCommand != null ) {
                        LoadAndExecutePackage( command.Details, logCommand.Details );
                    } else {
                        LoadAndExecutePackage( command.Details );
                    }
                    break;
                case CommandType.Example:
                    CreateExamplePackage();
                    break;
            }
        }

        private void LoadAndExecutePackage( string fileName ) {
            LoadAndExecutePackage( fileName, null );
        }

        /// <summary>
        /// A null log name is passed straight to Upgrader. The Upgrader is disposed once the
        /// upgrade returns. When loading failed, the error has already been printed and no upgrade
        /// is attempted.
        /// </summary>
        private void LoadAndExecutePackage( string fileName, string logFileName ) {
            Package package = LoadPackageFile( fileName );
            if ( package != null ) {
                using ( Upgrader upgrader = new Upgrader( logFileName ) ) {
                    upgrader.Upgrade( package );
                }
            }
        }

        /// <summary>
        /// Reports its own errors and returns null for a missing file or any exception from
        /// Package.Load, so callers only need a null check.
        /// </summary>
        private Package LoadPackageFile( string fileName ) {
            if ( File.Exists( fileName ) ) {
                try {
                    Package package = Package.Load( fileName );
                    ConsoleHelper.WriteInfo( "Package file: {0}", fileName );
                    return package;
                } catch ( Exception ex ) {
                    ConsoleHelper.WriteError( "Error loading upgrade package: {0}", ex, fileName );
                    return null;
                }
            } else {
                ConsoleHelper.WriteError( "Error - package file not found: {0}", fileName );
                return null;
            }
        }

        private void ShowHelp() {
        
            // Output available commands
            ConsoleHelper.WriteInfo( "Help" );
            ConsoleHelper.WriteLine();
            ConsoleHelper.WriteInfo( "  DatabaseUpgrader -p:[packagefile]" );
            ConsoleHelper.WriteInfo( "  DatabaseUpgrader -package:[packagefile]" );
            ConsoleHelper.Write( "    Upgrade the specified package file." );
            ConsoleHelper.WriteLine();

            ConsoleHelper.WriteInfo( "  DatabaseUpgrader -p:[packagefile] -l:[logfile]" );
            ConsoleHelper.WriteInfo( "  DatabaseUpgrader -p:[packagefile] -log:[logfile]" );
            ConsoleHelper.Write( "    Log the upgrade details to specified log file in CSV format." );
            ConsoleHelper.WriteLine();

            ConsoleHelper.WriteInfo( "  DatabaseUpgrader -example" );
            ConsoleHelper.Write( "    Create an example package file called {0} in the current folder.", examplePackageFileName );
        }

        /// <summary>
        /// Builds a package with two placeholder database entries that differ in their second flag,
        /// then saves it. Failures are printed rather than thrown.
        /// </summary>
        private void CreateExamplePackage() {
            try {
                Package examplePackage = new Package() {
                    Databases = {
                        new PackageDatabase( "path to database 1", false, false ),
                        new PackageDatabase( "path to database 2", true, false )
                    }
                };
                examplePackage.Save( examplePackageFileName );

                ConsoleHelper.WriteInfo( "Example package file created: {0}", examplePackageFileName );

            } catch ( Exception ex ) {
                ConsoleHelper.WriteError( "Error creating example package file", ex );
            }
        }

        #endregion
    }
}
