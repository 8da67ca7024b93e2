/*
 * Builds a tab-delimited text report as a table of named rows, each with a units label and one or
 * more value columns, optionally seeded from a file whose path ReadForm supplies. Callers add
 * values by row name, either as ready text or as numbers converted into the imperial or metric
 * system chosen in Units and relabelled for display. A row whose name already exists is updated in
 * place rather than duplicated. SaveReport writes the table back, choosing a path on first save
 * and recording it in the registry.
 */
using Microsoft.Win32;
using FENVITEC.IP.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace FENVITEC.IP.LowPermTools
{
    public class Report
    {
        public enum UnitType
        {
            Imperial,
            Metric
        }

        string _reportName;
        /// <summary>
        /// Path of the file backing this report; null until LoadReport or SaveReport sets one, and
        /// reset to null when the loaded file is missing.
        /// </summary>
        string filename;
        ReadForm readForm;
        DataTable dataTable;
        Units unitConverter;
        /// <summary>
        /// Defaults to Imperial because that is the enum's first member.
        /// </summary>
        public UnitType Units;
        /// <summary>
        /// Maps unit codes as passed to the converter to the labels stored in the Units column;
        /// lookups are exact and case-sensitive, so "kpa" and "kpaa" are separate entries.
        /// </summary>
        private Dictionary<string, string> substUnits;

        /// <summary>
        /// Column 0 holds the name, column 1 the units, and each later column is named after its
        /// index minus one. ReportName is trimmed and used both in the default file name and as the
        /// registry value name.
        /// </summary>
        public Report( string ReportName, ReadForm ReadForm, int cols, bool readExisting  )
        {
            _reportName = ReportName.Trim();
            readForm = ReadForm;

            unitConverter = new Units();

            dataTable = new DataTable();
            substUnits = new Dictionary<string, string>();
            substUnits.Add( "Bft3", "Bscf" );
            substUnits.Add( "kpa", "kPa" );
            substUnits.Add( "kpaa", "kPaa" );
            substUnits.Add( "C", "Deg. C" );
            substUnits.Add( "F", "Deg. F" );
            substUnits.Add( "Gpa", "GPa" );
            substUnits.Add( "api", "API" );
            substUnits.Add( "C/m", "Deg. C/m" );
            substUnits.Add( "F/ft", "Deg. F/ft" );
            substUnits.Add( "kpa/m", "kPa/m" );
            substUnits.Add( "Mft3/acre*ft", "Mscf/acre-ft" );
            substUnits.Add( "bbl/acre*ft", "STB/acre-ft" );
            substUnits.Add( "MMbbl", "MMstb" );
            substUnits.Add( "bbl/MMft3", "STB/MMscf" );
            substUnits.Add( "ft3/bbl", "scf/STB" );

            dataTable.Columns.Add( "Name", typeof( System.String ) );
            dataTable.Columns.Add( "Units", typeof( System.String ) );
            if ( readExisting )
            {
                LoadReport();
            }
            //hack for loading blank results
            int startCol= dataTable.Columns.Count - 2;
            // Numbers the new columns after whatever LoadReport created: with only Name and Units
            // present, startCol begins at 0 and the first added column is named "1" at index 2.
            for ( int i = 0; i < cols; i++ )
            {
                startCol = startCol + 1;
                dataTable.Columns.Add( startCol.ToString(), typeof( System.String ) );
            }
        }

        /// <summary>
        /// Returns the number of data columns, which equals the new column's name; e.g. with three
        /// columns the new one sits at index 3, is named "2", and 2 is returned.
        /// </summary>
        public int AddColumn()
        {
            dataTable.Columns.Add( (dataTable.Columns.Count - 1).ToString(), typeof( System.String ) );
            return dataTable.Columns.Count - 2;
        }

        public void AddColumns( int cols )
        {
            for ( int i = 0; i < cols; i++ )
            {
                AddColumn();
            }
        }

        /// <summary>
        /// Linear scan comparing column 0 text exactly; the first matching row wins, and null means
        /// no row has that name.
        /// </summary>
        DataRow FindRow( string name )
        {
            foreach ( DataRow dr in dataTable.Rows )
            {
                if ( dr[ 0 ].ToString() == name )
                {
                    return dr;
                }
            }

            return null;
        }
        /// <summary>
        /// cols[0] is the row name and cols[1] its units. An existing row keeps both and has only
        /// the cells from index 2 overwritten. Otherwise the whole array becomes a new row, so the
        /// table must already have at least cols.Length columns, which LoadReport ensures by
        /// widening the table first.
        /// </summary>
        public void AddValues( string[] cols )
        {
            DataRow row = FindRow( cols[ 0 ] );

            if ( row != null )
            {
                for ( int i = 2; i < cols.Length; i++ )
                {
                    row[ i ] = cols[ i ];
                }
            }
            else
            {
                dataTable.Rows.Add( (object[])cols );
            }
        }

        /// <summary>
        /// col is a column index, not a column name. An existing row keeps its original units
        /// label; only a new row takes the units passed here.
        /// </summary>
        public void AddValue( string name, string units, string value, int col )
        {
            DataRow row = FindRow( name );

            if ( row != null )
            {
                row[ col ] = value;
            }
            else
            {
                DataRow newRow = dataTable.NewRow();
                newRow[ 0 ] = name;
                newRow[ 1 ] = units;
                newRow[ col ] = value;
                dataTable.Rows.Add( newRow );
            }
        }

        /// <summary>
        /// Converts only when currentUnits is not already the unit of the system selected by Units,
        /// then relabels and formats the result. Example: Units is Metric, imperialUnits "F",
        /// metricUnits "C", currentUnits "F": the value is converted from F to C and stored under
        /// "Deg. C".
        /// </summary>
        public void AddValue( string name, string imperialUnits, string metricUnits, double value, int col, string currentUnits, string formatString )
        {
            double convertedVal;
            string thisUnits;

            if ( ( Units == UnitType.Metric && currentUnits == metricUnits ) || ( Units == UnitType.Imperial && currentUnits == imperialUnits ) ) //already correct units
            {
                convertedVal = value;
                thisUnits = currentUnits;
            }
            else if ( Units == UnitType.Metric )
            {
                convertedVal = unitConverter.UconvertNU( value, currentUnits, metricUnits );
                thisUnits = metricUnits;
            }
            else
            {
                convertedVal = unitConverter.UconvertNU( value, currentUnits, imperialUnits );
                thisUnits = imperialUnits;
            }

            // Only the label changes here; the number is already expressed in thisUnits.
            if ( substUnits.ContainsKey( thisUnits ) )
            {
                thisUnits = substUnits[ thisUnits ];
            }

            AddValue( name, thisUnits, convertedVal.ToString( formatString ), col );
        }
        public void AddValue( string name, string units, string value )
        {
            // Count - 1 is the index of the rightmost column.
            AddValue( name, units, value, dataTable.Columns.Count - 1 );//last column
        }

        public void AddValue( string name, string units, double value, string formatString = "F5" )
        {
            AddValue( name, units, value.ToString( formatString ), dataTable.Columns.Count - 1 );//last column
        }

        /// <summary>
        /// Treats value as already in metricUnits, so it is converted only when Units is Imperial.
        /// </summary>
        public void AddValue( string name, string imperialUnits, string metricUnits, double value, string formatString = "F5" )
        {
            AddValue( name, imperialUnits, metricUnits, value, dataTable.Columns.Count - 1, metricUnits, formatString );//last column
        }

        public void AddValue( string name, string imperialUnits, string metricUnits, double value, string currentUnits, string formatString )
        {
            AddValue( name, imperialUnits, metricUnits, value, dataTable.Columns.Count - 1, currentUnits, formatString );//last column
        }

        /// <summary>
        /// Only Name is set (to empty text); the other cells stay DBNull and are saved as empty
        /// text.
        /// </summary>
        public void AddBlankRow()
        {
            dataTable.Rows.Add( new object[] { "" } );
        }

        /// <summary>
        /// With firstOnly, the row is skipped once a file name is set, that is, after a report was
        /// loaded or a save path was chosen, so a report seeded from a file gains no further blank
        /// row.
        /// </summary>
        public void AddBlankRow( bool firstOnly )
        {
            if ( firstOnly && filename != null )
            {
                return;
            }

            dataTable.Rows.Add( new object[] { "" } );
        }

        void LoadReport()
        {
            // A null path leaves the table with no rows.
            filename = readForm.ReadIPReportName( _reportName );
            if ( filename == null )
            {
                return;
            }

            if ( File.Exists( filename ) )
            {
                string[] lines = File.ReadAllLines( filename );
                foreach ( string line in lines )
                {
                    // Each line is split on tabs, the format SaveReport writes. The table is
                    // widened first so that AddValues can store every cell.
                    string[] cols = line.Split( new char[] { '\t' } );
                    if ( cols.Length > dataTable.Columns.Count )
                    {
                        AddColumns( cols.Length - dataTable.Columns.Count );
                    }

                    for ( int i = 0; i < cols.Length; i++ )
                    {
                        cols[ i ] = cols[ i ].Trim();
                    }

                    // A line whose Name and Units are both empty becomes a blank row rather than a
                    // named one.
                    if ( cols[ 0 ].Length == 0 && cols[ 1 ].Length == 0 )
                    {
                        AddBlankRow();
                    }
                    else
                    {
                        AddValues( cols );
                    }
                }
            }
            else
            {
                MessageBox.Show( "Unable to load IP report file (" + filename + ")",  IpResources.ApplicationLongName , MessageBoxButtons.OK, MessageBoxIcon.Warning );
                // Clearing filename lets a later SaveReport choose a new path.
                filename = null;
            }
        }

        /// <summary>
        /// On first save a path is chosen and recorded; later saves rewrite the same file. With no
        /// path yet and a null wellName, nothing is saved.
        /// </summary>
        public void SaveReport( string wellName )
        {
            if ( filename == null || filename == string.Empty )
            {
                if ( wellName == null )
                {
                    return;
                }

                filename = "";

                // When overwriting is allowed, the folder of the previously recorded report file
                // is reused without a prompt. If no file is recorded or its folder no longer
                // exists, the user is asked.
                bool askForLocation = !readForm.OverWriteFiles;
                // e.g. wellName " A/1 " and report "Temp" give "A_1_Temp.txt"; slashes become
                // underscores so they are not read as folder separators.
                string defaultName = ( wellName.Trim() + "_" + _reportName + ".txt" ).Replace( "/", "_" );
                string defaultPath = "";

                if ( !askForLocation )
                {
                    string oldFile = readForm.ReadIPReportName( _reportName );

                    if ( oldFile == null || oldFile.Trim() == "" )
                    {
                        askForLocation = true;
                    }
                    else
                    {
                        defaultPath = Path.GetDirectoryName( oldFile );

                        if ( !Directory.Exists( defaultPath ) )
                        {
                            askForLocation = true;
                        }
                    }

                }

                if ( askForLocation )
                {
                    filename = readForm.SaveTextFileName( defaultName );
                }
                else
                {
                    filename = Path.Combine( defaultPath, defaultName );
                }

                // Null means no path was chosen, so nothing is written.
                if ( filename == null )
                {
                    return;
                }

                // The path is stored under HKCU as a value named after the report. ShaleTempPaths
                // is created volatile, so Windows drops it when the system restarts. If either key
                // cannot be created, the method returns without writing the file.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(
                    "Software\\Interactive Petrophysics", RegistryKeyPermissionCheck.ReadWriteSubTree );
                if ( rk == null )
                {
                    return;
                }
                RegistryKey rk2 = rk.CreateSubKey(
                    "ShaleTempPaths", RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryOptions.Volatile );
                if ( rk2 == null )
                {
                    return;
                }
                rk2.SetValue( _reportName, filename );
                rk2.Close();
                rk.Close();
            }



            try
            {
                if ( filename == null )
                {
                    return;
                }


                if ( File.Exists( filename ) ) { File.Delete( filename ); }

                StreamWriter sw = new StreamWriter( filename );

                // Rows are written in table order with their cells joined by tabs. DBNull cells
                // concatenate as empty text, so LoadReport can read the output back.
                for ( int i = 0 ; i < dataTable.Rows.Count ; i++ )
                {
                    string line = "";
                    for ( int j = 0 ; j < dataTable.Columns.Count ; j++ )
                    {
                        if ( j != 0 )
                        {
                            line += "\t";
                        }

                        if ( dataTable.Rows[ i ][ j ] != null )
                        {

                            line += dataTable.Rows[ i ][ j ];
                        }
                    }
                    sw.WriteLine( line );
                }
                sw.Close();
            }
            catch ( Exception e )
            {
                // I/O failures, such as a denied path, are shown in a warning instead of being
                // thrown.
                MessageBox.Show( "Unable to save IP report file.\n\n" + e.Message,
          IpResources.ApplicationLongName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }


    }
}
