using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using FENVITEC.IP.Resources;

// Includes methods for opening a single textfile name, saving a single text file name, 
// and open multiple text file names.
//
// These differ from the IP versions in that the returned file names are already
// approriately qualified
//
namespace FENVITEC.IP.LowPermTools
   {
   public class ReadForm
   {
   
   #region Constants
   private const string textFileFilter = "Text files (*.txt)|*.txt|All files|*.*";
   private const string payConsolidateFile = "Pay Consolidate project files (*.pcd)|*.pcd|All files|*.*";
   #endregion

   #region Private Fields
   private string fileName = "";
   private string pathName;
   private int outUnit = 1;
   private bool overWriteFiles;
      #endregion

   #region Constructors

   public ReadForm()
   {
   }

   #endregion

   #region Public Properties

   /// <summary>
   /// Returns the currently set file name, excluding the path.
   /// </summary>
   public string FileName{get {return fileName;} set {fileName = value;} }

   /// <summary>
   /// Returns the currently set file path.
   /// </summary>
   public string PathName{get{return pathName;} set{pathName = value;} }

   /// <summary>
   /// Returns the currently selected output unit 
   /// </summary>
   public int OutUnit{get{return outUnit;} set{outUnit = value;}}

   /// <summary>
   /// Returns whether the overwrite files checkbox is checked
   /// </summary>
   public bool OverWriteFiles{get{return overWriteFiles;} set{overWriteFiles = value;}}

   #endregion

   #region Public Methods

   /// <summary>
   /// Returns the content of the named key in HKEY_CURRENT_USER\Software\Interactive Petrophysics\ShaleTempPaths
   /// The key name is commonly the same as the executable file name (reportName),
   /// but can be groups Several Reports together 
   /// </summary>
   /// <param name="reportName">Name of subkey in application's registry folder</param>
   /// <returns>Contents found in the named subkey</returns>
   public string ReadIPReportName(string reportName)
   {
   // Related Key is:  Read as string (REG_SZ)            
   //                Key = "HKEY_CURRENT_USER\Software\Interactive Petrophysics\ShaleTempPaths"
   //                Value = reportName     No default  
      object objDir = Microsoft.Win32.Registry.GetValue(
                   "HKEY_CURRENT_USER" + 
                   @"\Software\" +
                   "Interactive Petrophysics" + 
                   @"\" + 
                   "ShaleTempPaths" , reportName, null);

      // Return the value in the registry specified.
      if (objDir is System.String)
         {
         return (string)objDir;
         }
      else
         {
         return null;
         }
   }

   /// <summary>
   /// Returns the initial directory of the current client                  
   /// </summary>            
   /// <returns>Path to default IP warehouse path named Unconventional Reports</returns>
   public string GetInitialDir ()
      {   
      //Reports directory below the active well's save path
      FENVITEC.IP.API.IWell ipWell = ((FENVITEC.IP.Services.Services)(FENVITEC.IP.Services.ServiceContainer.Instance)).GetService<FENVITEC.IP.API.IDatabaseFactory>().GetConnectedDatabase()
                                                                                                                         .ActiveWell;
      string wellPath = ((FENVITEC.IP.Services.Services)(FENVITEC.IP.Services.ServiceContainer.Instance)).GetService<FENVITEC.IP.API.Services.IFilePath>()
                                                                                               .GetWellSavePath(ipWell);
      // Reports go to an "Unconventional Reports" folder under the active well's save path. That
      // folder is created on demand, and the well path itself is used if creation throws.
      string fenvitecRptDir = Path.Combine( wellPath,"Unconventional Reports");
                              
      // Does the directory exist?			
	   if (!Directory.Exists(fenvitecRptDir))
	      {                            
          try
             {
				//If not then try to create it now
				Directory.CreateDirectory(fenvitecRptDir);
             }
           catch (Exception)
				{
				//Fall back to the well path
				fenvitecRptDir = wellPath;
				}
	      }
    return fenvitecRptDir;
   }

   private string[] GetOpenFileName(string filter, string initialDirectory, bool multiSelect)
   {
   //we can ignore the initial directory if the path is set   
   if(PathName != null)
      {
      initialDirectory = PathName;
      }
   //or the client warehouse if the initial directory is null      
   if (initialDirectory == null)
      {
      initialDirectory = GetInitialDir ();
      }
      

   using (OpenFileDialog dlg = new OpenFileDialog ())
			{
			dlg.Filter = filter;
			dlg.InitialDirectory = initialDirectory;
			dlg.Multiselect = multiSelect;
			dlg.Title = "Open File" + (multiSelect ? "s" : "");
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			if (dlg.ShowDialog () == DialogResult.OK)
            {
            // The dialog is disposed on return, so FileNames is copied out before the using block
            // ends. Returns null when cancelled.
            return dlg.FileNames;
            }
			else
            {
				return null;
				}
         }
   }

   private string GetSaveFileName(string filter, string extension, string initialDirectory, string initialFileName)
      {
      if(PathName != null)
         {
         initialDirectory = PathName;
         }
      if (initialDirectory == null)
         {
         initialDirectory = GetInitialDir ();
         }

      using (SaveFileDialog dlg = new SaveFileDialog ())
         {
         dlg.Filter = filter;
         dlg.InitialDirectory = initialDirectory;
         dlg.FileName = initialFileName;
         dlg.Title = "Save File";
			dlg.OverwritePrompt = true;
         dlg.CheckPathExists = true;
         dlg.DefaultExt= extension;
         dlg.AddExtension = true;
         if (dlg.ShowDialog () == DialogResult.OK)
            {
            return dlg.FileName;
            }
         else
            {
            return null;
            }
         }
      }
            
   /// <returns>Textfile or null if dialog cancelled</returns>
   public  string OpenTextFileName()
      {
      string[] filenames = GetOpenFileName(textFileFilter, null, false);
      if (filenames != null)
         {
			// Only single select is used here, so the first name is the only one.
			return filenames[0];
			}
 		return null;
      }

   public string SaveTextFileName(string fileName)
   {
     return GetSaveFileName(textFileFilter, "txt", null, fileName);
   }

   public string SaveTextFileName()
   {
     return GetSaveFileName(textFileFilter, "txt", null, "");
   }

   /// <returns>Textfiles or null if dialog cancelled</returns>
   public  string[] OpenMultipleTextFileNames(string initialDirectory)
      {
      //we can ignore the initial directory if the path is set   
      if(PathName != null)
         {
         initialDirectory = PathName;
         }
      
      using (OpenFileDialog dlg = new OpenFileDialog ())
         {
			dlg.Filter = textFileFilter;
			dlg.InitialDirectory = initialDirectory;
			dlg.Multiselect = true;
			dlg.Title = "Select one or more text files";
			if (dlg.ShowDialog () != DialogResult.OK)
            {
				return null;
				}
          return dlg.FileNames;
          }
      }

   public string SaveExcelFileName(string initialDir)
   {     
      // The initialDir argument is not used. The suggested name comes from the FileName property.
      return GetSaveFileName("Excel files (*.xlsx)|*.xlsx|Comma-delimited Files (*.csv)|*.csv|All Files|*.*", "xlsx", null, fileName);
   }

    public string OpenDataBaseName()
    {
      string[] filenames = GetOpenFileName(payConsolidateFile, null, false);
      if (filenames != null)
         {
			return filenames[0];
			}
 		return null;
    }

   public string SaveDataBaseName()
   {
     return GetSaveFileName(payConsolidateFile, "pcd", null, "");
   }


   public void SaveReport (string fileName, string[] report)
      {               
         try
            {
            if (fileName != null)
               {
               // The file is deleted first so the writer always starts empty. Any failure,
               // including a null report array, is reported with a message box and not rethrown.
               if (File.Exists(fileName)) File.Delete(fileName);
               StreamWriter sw = new StreamWriter(fileName);
               for (int i=0; i<report.Length; i++)
                  {
                  sw.WriteLine(report[i]);
                  }

               sw.Close();
               }
            }
         catch
            {
            MessageBox.Show("Problem opening output file '" + fileName + "'.",
               IpResources.ApplicationLongName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
      }

      public void SaveReport(string fileName, string report)
      {
         try
         {
            if (fileName != null)
            {
               if (File.Exists(fileName)) File.Delete(fileName);
               StreamWriter sw = new StreamWriter(fileName);
               sw.WriteLine(report);
               sw.Close();
            }
         }
         catch
         {
            MessageBox.Show("Problem opening output file '" + fileName + "'.",
               IpResources.ApplicationLongName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }
      }
   public bool IsDouble(string baseString)
   {
    // Rejects null and whitespace-only strings before parsing. The parse uses the current culture.
    if(baseString == null || baseString.Trim().Length == 0)
      {
      return false;
      }
    double retVal;    
    return double.TryParse(baseString, out retVal);
   }


   /// <summary>
    /// Removes excessive white space in string input.
    /// </summary>
   public string DEB(string input)
   {   
      // Every run of whitespace, including line breaks, is collapsed into a single space.
      String output = Regex.Replace(
	      input, 
	      @"\s+", 
	      " ", 
	      RegexOptions.Multiline
      );

      return output;
   }

   public double[,] StripCSVFile(string contents)
   {
      try
      {
         // Split into rows
         char[] rowSplitter = new char[] { '\r', '\n' };
         // Splitting on both CR and LF while dropping empty entries treats CRLF, LF and blank
         // lines alike.
         string[] rowArray = contents.Split(rowSplitter, StringSplitOptions.RemoveEmptyEntries);

         // Split into columns
         string[,] col_row = new string[rowArray.Length, rowArray[0].Split(',').Length];
         for (int i = 0; i < rowArray.GetLength(0); i++)
         {
            char[] colSplitter = new char[] { ',' };
            string[] col = rowArray[i].Split(colSplitter);
            for (int j = 0; j < col.Length; j++)
            {
               col_row[i, j] = col[j];
            }
         }

         // Strings to double array
         double[,] values = new double[col_row.GetLength(0), col_row.GetLength(1)];
         for (int i = 0; i < values.GetLength(0); i++)
         {
            for (int j = 0; j < values.GetLength(1); j++)
            {
               values[i, j] = double.Parse(col_row[i, j]);
            }
         }

         return values;
      }
      catch
      {
         double[,] values = null;
         return values;
      }
   }

   #endregion
      }
}
