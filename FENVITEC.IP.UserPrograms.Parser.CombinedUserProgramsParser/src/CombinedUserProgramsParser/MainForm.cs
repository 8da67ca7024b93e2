/*
 * Converts a Loglan or PowerLog user program into a Visual Basic user app: a parameters file, a
 * code file and a project with a build script, all inside a folder named after the program. The
 * constructor works out the install and profile directories, derives every config, functions, log
 * and project path from the profile directory, and selects Loglan, which loads the matching
 * ConfigReader and functions file. The Convert button cleans and checks the name, makes sure the
 * folder exists, then runs the parameter step, the code step and the project step in that order.
 * The parameter step leaves the input, output and local lists in fields that the code step hands
 * to the parsing engine. Every error report overwrites one shared log file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;

using FENVITEC.IP.Resources;
using FENVITEC.IP.SystemResources.LoadBalancer;
using FENVITEC.IP.UserPrograms.Parser.ParsingLibrary;


namespace FENVITEC.IP.UserPrograms.Parser.CombinedUserProgramsParser
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Replaced by whichever language setup ran last, and handed to the ParsingEngine in
		/// GenerateCodeFile.
		/// </summary>
		private FENVITEC.IP.UserPrograms.Parser.ParsingLibrary.ConfigReader myReader;
		/// <summary>
		/// Stays null until ListForbiddenCharacters runs near the end of the constructor.
		/// </summary>
		private char[] forbiddenCharacters;
		/// <summary>
		/// Decides which branch GenerateParamsFile takes, and is passed to the engine with
		/// SetSourceLanguage.
		/// </summary>
		private ESourceLanguages mySourceLanguage;

		/// <summary>
		/// The extension looked up next to a chosen code file when the code box changes or the
		/// matching-parameters box is checked.
		/// </summary>
		private string sourceParametersExtension = ".info";
		/// <summary>
		/// Switched to ".pup" for PowerLog and back to ".lls" for Loglan by the setup methods.
		/// </summary>
		private string sourceCodeExtension = ".lls";

		/// <summary>
		/// These three give the outputs "&lt;apps dir&gt;/&lt;name&gt;/Parameters" and "&lt;apps
		/// dir&gt;/&lt;name&gt;/UsersCode.vb".
		/// </summary>
		private string targetParametersName = "Parameters";
		private string targetCodeName = "UsersCode";
		private string targetCodeExtension = ".vb";
		/// <summary>
		/// The field initializer runs before the constructor body, so this holds the executable's
		/// directory unless a profile path replaces it.
		/// </summary>
		private string configDir = Path.GetDirectoryName(Application.ExecutablePath);
		/// <summary>
		/// Records which config file the last language setup tried to load, so its failure message
		/// can name it.
		/// </summary>
		private string configFile;
		/// <summary>
		/// Bare file names. InitialisePaths joins each one to the profile directory and stores the
		/// result in the matching full-path field, and those fields stay null until it runs.
		/// </summary>
		private string loglanToVbConfigFile = "LlsToVbConfig.xml";
		private string loglanToVbConfig;
		private string powerlogToVbConfigFile = "PowerLogToVbConfig.xml";
		private string powerlogToVbConfig;
		private string myFunctionsFile;
		private string loglanToVbFunctionsBaseFile = "LoglanToVb.vb";
		private string loglanToVbFunctionsFile;
		private string powerlogToVbFunctionsBaseFile = "PowerlogToVb.vb";
		private string powerlogToVbFunctionsFile;
		/// <summary>
		/// Joined into errorLogFile. Every error writer in the form truncates and rewrites that one
		/// file.
		/// </summary>
		private string errorLog = "ErrorLog.txt";
		private string errorLogFile;
		private string ipDirectoryName = "FenleVex40";
		/// <summary>
		/// Its full path is passed to ProjectFileBuilder along with the program folder.
		/// </summary>
		private string projectFileName = "UserProgram.vbproj";
		private string projectFilePath;

		/// <summary>
		/// Filled by GenerateParamsFile from the preparer and passed to the parsing engine by
		/// GenerateCodeFile.
		/// </summary>
		private System.Collections.Generic.IList<GenericParameter> myInputs;
		private System.Collections.Generic.IList<GenericParameter> myOutputs;
		private System.Collections.Generic.IList<GenericParameter> myLocals;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// This box and progNameBox together name the output folder. Each step rebuilds the path
		/// from their current text instead of keeping a copy.
		/// </summary>
		private System.Windows.Forms.TextBox userProgsDirBox;
		private System.Windows.Forms.TextBox progNameBox;
		/// <summary>
		/// When PowerLog is selected, LoglanCodeBox holds the PowerLog code file, and the
		/// parameters are also read from it.
		/// </summary>
		private System.Windows.Forms.TextBox LoglanParamsBox;
		private System.Windows.Forms.TextBox LoglanCodeBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label ParamsInLabel;
		private System.Windows.Forms.Label CodeInLabel;
		private System.Windows.Forms.Button findUpDirBtn;
		private System.Windows.Forms.Button findParamsInBtn;
		private System.Windows.Forms.Button findCodeInBtn;
		private System.Windows.Forms.Button GenProgBtn;
		/// <summary>
		/// The two match boxes are kept from both being on at once. Checking one unchecks the
		/// other, and a successful lookup in a text handler unchecks the opposite box.
		/// </summary>
		private System.Windows.Forms.CheckBox findMatchingCodeChk;
		private System.Windows.Forms.CheckBox findMatchingParamsChk;
		private System.Windows.Forms.FolderBrowserDialog SelectUserProgsDirDialog;
		private System.Windows.Forms.OpenFileDialog findLoglanParamsDlg;
		private System.Windows.Forms.OpenFileDialog findLoglanCodeDlg;
		/// <summary>
		/// Index 0 is Loglan and index 1 is PowerLog, following the item order set in
		/// InitializeComponent. The DropDownList style allows no typed values.
		/// </summary>
		private System.Windows.Forms.ComboBox sourceLangCombo;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox GenProgNameChk;
		private System.Windows.Forms.Button CloseBtn;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Its text is passed to CreateProjectFile as the install directory.
		/// </summary>
		private System.Windows.Forms.TextBox ipDirectoryBox;
		private System.Windows.Forms.Button buttonBrowseForIp;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogIP;
		private System.Windows.Forms.Label label4;


		/// <summary>
		/// Either argument may be null or name a missing directory, and then the normal lookup is
		/// used in its place. Paths are set up before anything reads them, and selecting the first
		/// language is what finishes the per-language state.
		/// </summary>
		public MainForm(string forcedInstallPath, string forcedProfilePath)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Example: a null forcedInstallPath leaves the install box showing the folder the
			// executable runs from.
			if ((forcedInstallPath != null) && Directory.Exists(forcedInstallPath))
				this.ipDirectoryBox.Text = forcedInstallPath;
			else
				this.ipDirectoryBox.Text = Path.GetDirectoryName(Application.ExecutablePath);

			// Profile directory precedence: a forced path, then a registry path, then the
			// executable's directory, then the config data directory.
			if ((forcedProfilePath != null) && Directory.Exists(forcedProfilePath))
			{
				this.configDir = forcedProfilePath;
				// InitialisePaths must run before the ConfigReader below, because it sets
				// loglanToVbConfig and the other derived paths.
				this.InitialisePaths(this.configDir);
			}
			else
			{
				bool FoundPathInRegistry;
				// The returned path is used only when the out flag reports that it came from the
				// registry.
				string environmentPath = UserDirectoryFinder.FindIPProfileDirectory(out FoundPathInRegistry);
				if (FoundPathInRegistry)
				{
					this.configDir = environmentPath;
					this.InitialisePaths(this.configDir);
				}
				else if (Directory.Exists(configDir))
				{
					// configDir still holds the executable directory from its field initializer at
					// this point.
					this.InitialisePaths(this.configDir);
				}
				else
				{
					// Last fallback, used when neither a registry profile path nor the
					// executable's directory exists.
					string configDataDirectory = UserDirectoryFinder.FindConfigDataDirectory();
					this.InitialisePaths(configDataDirectory);
				}
			}

			try
			{
				// A failure here is reported but does not stop start-up, because the combo
				// selection below builds the reader again from the same file.
				myReader = new ConfigReader(this.loglanToVbConfig);
			}
			catch
			{
				string errMsg = String.Format("Could not open configuration file at {0}", this.loglanToVbConfig);
				MessageBox.Show(errMsg, "Could not open config", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			try
			{
				// A directory that is not found is reported inside the method itself. This catch
				// handles exceptions thrown during the lookup, and the User Apps box can then be
				// filled by hand.
				InitialiseUserProgramsPath();
			}
			catch
			{
				MessageBox.Show("Could not open default User Apps directory. Please manually enter the path to the directory where you want Apps to be deployed", "Cannot Open Default Directory", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			
			try
			{
				// Moving the index from -1 to 0 raises SelectedIndexChanged, which runs
				// SetupFormForLoglan. That is where myFunctionsFile, mySourceLanguage and the
				// dialog filters first get their values, and it rebuilds myReader.
				sourceLangCombo.SelectedIndex = 0;
				// RemoveForbiddenChars loops over this array, so it has to be filled before the
				// first conversion.
				ListForbiddenCharacters();

				findLoglanCodeDlg.DefaultExt = sourceCodeExtension;
				findLoglanParamsDlg.DefaultExt = sourceParametersExtension;

			}
			catch
			{
				// The combo handler catches its own ConfigReader failures, so this message covers
				// other start-up exceptions. The form still opens after it.
				System.Windows.Forms.MessageBox.Show("Exception in startup");
			}
		}


		/// <summary>
		/// Cancelling the dialog leaves the current User Apps directory as it was.
		/// </summary>
		private void findUpDirBtn_Click(object sender, System.EventArgs e)
		{

			DialogResult dr = SelectUserProgsDirDialog.ShowDialog();

			if ( dr == DialogResult.OK)
			{
				userProgsDirBox.Text = SelectUserProgsDirDialog.SelectedPath;
			}
		}


		private void buttonBrowseForIp_Click(object sender, System.EventArgs e)
		{
			// The current install path is preselected so the dialog opens there.
			this.folderBrowserDialogIP.SelectedPath = this.ipDirectoryBox.Text;

			DialogResult dr = this.folderBrowserDialogIP.ShowDialog();

			if (dr == DialogResult.OK)
			{
				this.ipDirectoryBox.Text = this.folderBrowserDialogIP.SelectedPath;
			}
		}

		private void findParamsInBtn_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = findLoglanParamsDlg.ShowDialog();
			if (dr == DialogResult.OK)
			{
				LoglanParamsBox.Text = findLoglanParamsDlg.FileName;
				// Assigning the path the box already holds raises no TextChanged, so the handler
				// is called directly. When the path does change it runs twice and only repeats the
				// same lookup.
				LoglanParamsBox_TextChanged(sender, e);
			}
		}

		/// <summary>
		/// Same pattern as the parameters Browse button. The handler is called directly because
		/// assigning an unchanged path raises no TextChanged.
		/// </summary>
		private void findCodeInBtn_Click(object sender, System.EventArgs e)
		{
			DialogResult dr = findLoglanCodeDlg.ShowDialog();
			if(dr == DialogResult.OK)
			{
				LoglanCodeBox.Text = findLoglanCodeDlg.FileName;
				LoglanCodeBox_TextChanged(sender, e);
			}
		}

		/// <summary>
		/// Order: clean the name, reject a trailing digit, confirm or create the program folder,
		/// reset the shared lists, then run parameters, code and project. Any refusal returns
		/// before anything is written.
		/// </summary>
		private void GenProgBtn_Click(object sender, System.EventArgs e)
		{
			// A dialog appears only when at least one character was replaced.
			string cleanName = RemoveForbiddenChars(progNameBox.Text);
			// The cleaned name is written back because every later step reads progNameBox.Text
			// directly, not this local.
			progNameBox.Text = cleanName;
            // Example: "my prog.v2" is cleaned to "my_prog_v2" above and is then rejected here for
            // its trailing digit.
            if (!IsNameOkToContinue(cleanName))
            {
                string message = "An " + IpResources.ApplicationShortName + " Module name cannot end with a numeric character. " +
                                 "Please enter a different name in the Program Name box";
                MessageBox.Show(message, "Invalid Name", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
			// A folder that differs only in letter case counts as existing, so "myapp" prompts
			// when "MyApp" is there. Answering Yes writes into the existing folder without
			// creating it.
			if(DoesSpecifiedProgDirExist())
			{
				string progDirExists = String.Format("The user app \"{0}\" already exists. Do you want to overwrite it?", progNameBox.Text);
				DialogResult dr = MessageBox.Show(progDirExists, "Program Already Exists", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if(dr == DialogResult.No)
				{
					return;
				}
			}
			else
			{
				// Directory.CreateDirectory also creates the User Apps directory itself if it is
				// missing. That is the case when DoesSpecifiedProgDirExist returned false because
				// that directory did not exist.
				CreateSpecifiedProgDir();
			}

			// Fresh lists on every run, so a run whose parameter step yields no preparer does not
			// reuse the parameters of the previous conversion.
			this.myInputs = new List<GenericParameter>();
			this.myOutputs = new List<GenericParameter>();
			this.myLocals = new List<GenericParameter>();

			// The order matters because GenerateParamsFile fills myInputs, myOutputs and myLocals,
			// which GenerateCodeFile hands to the parsing engine. The && skips the code file when
			// the parameter step fails, and the project is only built when both steps return true.
			if(GenerateParamsFile() && GenerateCodeFile())
			{
				// Writes the project file and then the build script into the program folder.
				this.GenerateProjectInfrastructure();
			}
		}

		
		/// <summary>
		/// Runs on every change to the box, including each keystroke. A lookup only changes
		/// anything when a file exists at the path it returns, so half-typed paths leave the code
		/// box alone.
		/// </summary>
		private void LoglanParamsBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(findMatchingCodeChk.Checked)
				{
					string sourceCodeFile = SourceFinder.FindCounterpart(LoglanParamsBox.Text, this.sourceCodeExtension);

					if(File.Exists(sourceCodeFile))
					{
						// The opposite box is unchecked before the code box is set. Otherwise the
						// code box's own handler would look up a parameters file again and write
						// it back into this box. Both boxes start checked, so the first match
						// found decides which one stays on.
						findMatchingParamsChk.Checked = false;
						LoglanCodeBox.Text = sourceCodeFile;
					}
				}

				// While this box is checked, the name follows the file name. A hand-typed name is
				// overwritten by the next change to either path box.
				if(GenProgNameChk.Checked)
				{
					progNameBox.Text = GenerateUserProgName(LoglanParamsBox.Text);
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Exception in Loglan Params text changed");
			}
		}

		/// <summary>
		/// Mirror of the parameters handler, looking up a parameters file next to the chosen code
		/// file.
		/// </summary>
		private void LoglanCodeBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.findMatchingParamsChk.Checked)
				{
                    string paramsFile = SourceFinder.FindCounterpart(LoglanCodeBox.Text, this.sourceParametersExtension);
					if(File.Exists(paramsFile))
					{
						// Same guard in reverse: once this handler has filled the parameters box,
						// that box's handler must not look up a code file again.
						findMatchingCodeChk.Checked = false;
						this.LoglanParamsBox.Text = paramsFile;
					}
				}

				if(GenProgNameChk.Checked)
				{
					progNameBox.Text = GenerateUserProgName(LoglanCodeBox.Text);
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Exception in loglan code text changed");
			}
		}

		/// <summary>
		/// Only indexes 0 and 1 have a setup. Any other index, including -1, changes nothing.
		/// </summary>
		private void sourceLangCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				switch(this.sourceLangCombo.SelectedIndex)
				{
					case 0:
						SetupFormForLoglan();
						break;

					case 1:
						SetupFormForPowerLog();
						break;
				}
			}
			catch
			{
				// Both setup methods set configFile before building the ConfigReader, so this
				// names the file that failed to load.
				string errMsg = String.Format("Could not open configuration file at {0}", this.configFile);
				MessageBox.Show(errMsg, "Could not open config", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);		
			}
		}

		private void CloseBtn_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		/// <summary>
		/// Only the checking transition does any work. Unchecking the box leaves both path boxes
		/// unchanged.
		/// </summary>
		private void findMatchingCodeChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(findMatchingCodeChk.Checked)
			{
				// This raises the other box's CheckedChanged, which returns at once because that
				// box is now unchecked.
				findMatchingParamsChk.Checked = false;
				string matchingLoglanCode = SourceFinder.FindCounterpart(LoglanParamsBox.Text, this.sourceCodeExtension);

				if(File.Exists(matchingLoglanCode))
				{
					LoglanCodeBox.Text = matchingLoglanCode;
				}
			}
		}

        /// <summary>
        /// Mirror of the code match box: checking it unchecks the other and tries to fill the
        /// parameters box from the code path.
        /// </summary>
        private void findMatchingParamsChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(findMatchingParamsChk.Checked)
			{
				findMatchingCodeChk.Checked = false;
				string matchingLoglanParams = SourceFinder.FindCounterpart(LoglanCodeBox.Text, this.sourceParametersExtension);
				if(File.Exists(matchingLoglanParams))
				{
					LoglanParamsBox.Text = matchingLoglanParams;
				}
			}
		}
		#region Support Methods

		/// <summary>
		/// Leaves the parameters dialog settings and sourceParametersExtension untouched, because
		/// the parameter controls are disabled here.
		/// </summary>
		private void SetupFormForPowerLog()
		{
			// PowerLog has no separate parameters file; its parameters are read from the code
			// file, so the parameter controls are switched off.
			this.ParamsInLabel.Enabled = false;
			this.LoglanParamsBox.Enabled = false;
			this.findMatchingCodeChk.Enabled = false;
			this.findMatchingParamsChk.Enabled = false;
			this.findParamsInBtn.Enabled = false;
			// If ConfigReader throws, the fields set below keep the previous language's values
			// while the combo already shows the new one.
			this.configFile = powerlogToVbConfig;
			this.myReader = new ConfigReader(this.configFile);
			this.mySourceLanguage = ESourceLanguages.PowerLog;
			this.sourceCodeExtension = ".pup";
			this.findLoglanCodeDlg.DefaultExt = this.sourceCodeExtension;
			this.findLoglanCodeDlg.Filter = "Powerlog Code Files (*.pup)|*.pup|All Files (*.*)|*.*";
			this.myFunctionsFile = this.powerlogToVbFunctionsFile;
		}

		/// <summary>
		/// First runs from the constructor when the combo index goes to 0, and again whenever the
		/// user picks Loglan.
		/// </summary>
		private void SetupFormForLoglan()
		{
			this.ParamsInLabel.Enabled = true;
			this.LoglanParamsBox.Enabled = true;
			this.findMatchingCodeChk.Enabled = true;
			this.findParamsInBtn.Enabled = true;
			this.findMatchingParamsChk.Enabled = true;
			this.configFile = loglanToVbConfig;
			this.myReader = new ConfigReader(this.configFile);
			this.mySourceLanguage = ESourceLanguages.Loglan;
			// Reset here because the PowerLog setup changes it to ".pup".
			this.sourceCodeExtension = ".lls";
			this.findLoglanCodeDlg.DefaultExt = this.sourceCodeExtension;
			this.findLoglanCodeDlg.Filter = "Loglan Code Files (*.lls)|*.lls|All Files (*.*)|*.*";
			this.findLoglanParamsDlg.DefaultExt = ".info";
			this.findLoglanParamsDlg.Filter = "Loglan Parameter Files (*.info)|*.info|All Files (*.*)|*.*";
			this.myFunctionsFile = this.loglanToVbFunctionsFile;
		}

		/// <summary>
		/// When the out flag is false, the returned string is a message for the user, not a path.
		/// </summary>
		private void InitialiseUserProgramsPath()
		{
			bool FoundUpEnvironment = false;
			string upDirectoryPath = UserDirectoryFinder.FindUpDirectory(out FoundUpEnvironment);
			if (FoundUpEnvironment)
			{
				this.userProgsDirBox.Text = upDirectoryPath;
			}
			else
			{
				// On failure the returned string itself is shown as the warning text, and the User
				// Apps box stays empty.
				MessageBox.Show(upDirectoryPath, "Cannot Open Default Directory", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void ListForbiddenCharacters()
		{
			//Design note: This isn't a complete list of forbidden characters as there 
			//were lots more in the old VBA code that have now been dealt with using replace
			//functionalities.
			//We do however need to remove spaces because of the way that the build and 
			//install scripts read files. If we pass them as strings to something that
			//relies on the parameter being contained inside a string, we have to make sure that the string
			//doesn't contain whitespace characters
			forbiddenCharacters = new char[9];
			// Each of the nine characters is later replaced with an underscore, not deleted, so a
			// name keeps its length.
			forbiddenCharacters[0] = ' ';
			forbiddenCharacters[1] = '\\';
			forbiddenCharacters[2] = '/';
			forbiddenCharacters[3] = '?';
			forbiddenCharacters[4] = '<';
			forbiddenCharacters[5] = ':';
			forbiddenCharacters[6] = '|';
			forbiddenCharacters[7] = '.';
			forbiddenCharacters[8] = '>';
		}

		/// <summary>
		/// Must run before either language setup or any error writer, because these six fields
		/// start null.
		/// </summary>
		private void InitialisePaths(string userDirectory)
		{
			// All derived files share one directory. For "C:\Profile" the log is
			// "C:\Profile\ErrorLog.txt" and the project file "C:\Profile\UserProgram.vbproj".
			loglanToVbConfig = Path.Combine(userDirectory, this.loglanToVbConfigFile);
			powerlogToVbConfig = Path.Combine(userDirectory, this.powerlogToVbConfigFile);
			loglanToVbFunctionsFile = Path.Combine(userDirectory, this.loglanToVbFunctionsBaseFile);
			powerlogToVbFunctionsFile = Path.Combine(userDirectory, this.powerlogToVbFunctionsBaseFile);
			errorLogFile = Path.Combine(userDirectory, this.errorLog);
			projectFilePath = Path.Combine(userDirectory, projectFileName);
		}

        /// <summary>
        /// Replaces every forbidden character with '_' and tells the user when the name changed.
        /// Example: "pump/a b" becomes "pump_a_b", and the dialog shows both names.
        /// </summary>
        private string RemoveForbiddenChars(string originalString)
        {
            string cleanString = originalString;
            string cleanMsg;

            foreach (char forbiddenChar in forbiddenCharacters)
            {
                cleanString = cleanString.Replace(forbiddenChar, '_');
            }

            // An ordinal string comparison, so an unchanged name returns silently.
            if (cleanString != originalString)
            {
                cleanMsg = String.Format(" The User App name was changed from \"{0}\" to \"{1}\", to remove characters that are illegal in an " + IpResources.ApplicationShortName + " module name",
                                             originalString, cleanString);
                MessageBox.Show(cleanMsg, "Name Changed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return cleanString;     //either the same as the original, or with forbidden chars removed.
        }


        /// <summary>
        /// Returns false at the first digit the name ends with. Example: "prog10" fails on ii = 0
        /// and "prog" passes after ten checks.
        /// </summary>
        private bool IsNameOkToContinue(string programName)
        {
            // Compares the last character against the digits 0 to 9. An empty name ends with none
            // of them and passes.
            for (int ii = 0; ii < 10; ii++)
            {
                if (programName.EndsWith(ii.ToString()))
                    return false;
            }
            return true;
        }

		/// <summary>
		/// Returns false when either builder step fails. The project file is built from the
		/// profile's template path and written for the program folder.
		/// </summary>
		private bool GenerateProjectInfrastructure()
		{
			bool okToContinue = true;
			// Same folder that CreateSpecifiedProgDir and the file writers build with "/"; Windows
			// accepts both separators.
			string destinationPath = String.Format(@"{0}\{1}", this.userProgsDirBox.Text, this.progNameBox.Text);
			ProjectInfrastructureBuilder.ProjectFileBuilder builder = new ProjectInfrastructureBuilder.ProjectFileBuilder(destinationPath, this.projectFilePath);

			okToContinue = builder.CreateProjectFile(this.ipDirectoryBox.Text);
			if(okToContinue)
			{
				// The build script is only written once the project file was created.
				okToContinue = builder.CreateBuildScript(destinationPath);
			}

			return okToContinue;
		}

		/// <summary>
		/// Builds the parameter set for the selected language, writes the parameters file, and
		/// copies the input, output and local lists into the fields GenerateCodeFile uses. Returns
		/// false when a file can't be read, parsing fails or the user declines a prompt.
		/// </summary>
		private bool GenerateParamsFile()
		{
			System.Collections.Generic.IList<GenericParameter> sourceCurves = new System.Collections.Generic.List<GenericParameter>();
			System.Collections.Generic.IList<GenericParameter> targetCurves = new System.Collections.Generic.List<GenericParameter>();
			System.Collections.Generic.IList<GenericParameter> sourceNumericParams = new System.Collections.Generic.List<GenericParameter>();
			System.Collections.Generic.IList<GenericParameter> sourceTextParams = new System.Collections.Generic.List<GenericParameter>();
			System.Collections.Generic.IList<GenericParameter> sourceBooleanParams = new System.Collections.Generic.List<GenericParameter>();
			System.Collections.Generic.IList<GenericParameter> sourceParams = new System.Collections.Generic.List<GenericParameter>();

			string inputFile = this.LoglanParamsBox.Text;
			// The parameters file is written with no extension, as "<apps dir>/<name>/Parameters".
			string outputFile = String.Format(@"{0}/{1}/{2}", userProgsDirBox.Text, progNameBox.Text, this.targetParametersName);
			bool okToContinue = true;
			ParameterSetPreparer preparer = null;
					
			switch(this.mySourceLanguage)
			{
				case ESourceLanguages.Loglan:

					LoglanInfoFileReader infoReader = null;

					// A missing path, including an empty box, leads to the prompt instead of an
					// exception.
					if(File.Exists(inputFile))
					{
						TryToReadParametersFromInfoFile(inputFile, ref okToContinue, ref infoReader);
					}
					else
					{
						// Answering Yes leaves infoReader null, and the parameters are then built
						// from the code file alone.
						okToContinue = PromptToExtractParametersFromCode(inputFile);
					}


					if(okToContinue)
					{
						// TryToBuildParametersFileFromLoglanInfo closes this reader in its finally
						// block on every path. Only a failure to open it returns from here without
						// it.
						System.IO.StreamReader sourceReader = null;
						try
						{
							// FileMode.Open throws when the code file is missing. The error is
							// shown, logged, and ends the parameter step.
							sourceReader = new StreamReader(File.Open(this.LoglanCodeBox.Text, FileMode.Open, FileAccess.Read));
						}
						catch(Exception e)
						{
							DisplayFileOpenError(e, this.LoglanCodeBox.Text);
							return false;
						}

						TryToBuildParametersFileFromLoglanInfo(ref okToContinue, ref preparer, infoReader, sourceReader);
					}

					break;

				case ESourceLanguages.PowerLog:
					TryToReadParametersFromPowerlogFile(ref inputFile, ref okToContinue, ref preparer);
					break;

				default:
					break;
			}


			// preparer stays null when the Loglan path stops early. Nothing is written then, and
			// the member lists stay as GenProgBtn_Click left them.
			if(okToContinue && preparer != null)
			{
				// Renamed variables are reported to the user before the parameters file is
				// written.
				if(preparer.CorrectionsMade.Count > 0)
				{
					ShowCorrectionsMade(preparer);
				}

				sourceCurves = preparer.InputCurves;
				targetCurves = preparer.OutputCurves;
				sourceNumericParams = preparer.NumericParameters;
				sourceTextParams = preparer.TextParameters;
				sourceBooleanParams = preparer.BooleanParameters;

				// The writer gets the curve and typed parameter lists, while the engine later gets
				// the input, output and local lists.
				ParametersFileWriter paramsWriter = new ParametersFileWriter(sourceCurves, targetCurves, sourceNumericParams, sourceTextParams, sourceBooleanParams);
				paramsWriter.CreateParametersFile(outputFile);

                this.myInputs  = preparer.InputParameters;
                this.myLocals  = preparer.LocalVariables;
                this.myOutputs = preparer.OutputParameters;
			}

			return okToContinue;
		}

		/// <summary>
		/// ParseException is reported as a failure to extract parameters, and the four file-access
		/// exceptions as a failure to open the file. Other exception types are not caught here.
		/// </summary>
		private void TryToReadParametersFromPowerlogFile(ref string inputFile, ref bool okToContinue, ref ParameterSetPreparer preparer)
		{
			// The caller's inputFile is replaced with the code file path, so failure reports name
			// the file actually read.
			inputFile = this.LoglanCodeBox.Text;

			try
			{
				PowerLogParametersReader infoReader = new PowerLogParametersReader(inputFile);
				preparer = new ParameterSetPreparer(infoReader);
			}
			catch(ArgumentException e)
			{
				DisplayFileOpenError(e, this.LoglanCodeBox.Text);
				okToContinue = false;
			}
			catch(IOException e)
			{
				DisplayFileOpenError(e, this.LoglanCodeBox.Text);
				okToContinue = false;
			}
			catch(UnauthorizedAccessException e)
			{
				DisplayFileOpenError(e, this.LoglanCodeBox.Text);
				okToContinue = false;
			}
			catch(NotSupportedException e)
			{
				DisplayFileOpenError(e, this.LoglanCodeBox.Text);
				okToContinue = false;
			}
			catch(ParseException)
			{
				ReportUltimateFailure(inputFile);
				okToContinue = false;
			}
		}

		/// <summary>
		/// A false result from ReadFromFile counts as a failure to extract parameters. When it
		/// succeeds, a null infoReader selects the preparer built from the code file alone.
		/// </summary>
		private void TryToBuildParametersFileFromLoglanInfo(ref bool okToContinue, ref ParameterSetPreparer preparer, LoglanInfoFileReader infoReader, System.IO.StreamReader fileReader)
		{
			try
			{
				ParameterReader reader = new ParameterReader();
				if(reader.ReadFromFile(fileReader))
				{
					if(infoReader == null)
					{
						preparer = new ParameterSetPreparer(reader);
					}
					else
					{
						preparer = new ParameterSetPreparer(infoReader, reader);
					}
				}
				else
				{
					string sourceFile = this.LoglanCodeBox.Text;
					ReportUltimateFailure(sourceFile);
					okToContinue = false;
				}
			}
			catch(ArgumentException e)
			{
				DisplayFileOpenError(e, this.LoglanCodeBox.Text);
				okToContinue = false;
			}
			catch(IOException e)
			{
				DisplayFileOpenError(e, this.LoglanCodeBox.Text);
				okToContinue = false;
			}
			catch(UnauthorizedAccessException e)
			{
				DisplayFileOpenError(e, this.LoglanCodeBox.Text);
				okToContinue = false;
			}
			catch(NotSupportedException e)
			{
				DisplayFileOpenError(e, this.LoglanCodeBox.Text);
				okToContinue = false;
			}
			finally
			{
				fileReader.Close();
			}
		}

		/// <summary>
		/// Line-level errors collected by the reader ask the user whether to go on. A
		/// ParseException from the file as a whole always ends the step.
		/// </summary>
		private void TryToReadParametersFromInfoFile(string inputFile, ref bool okToContinue, ref LoglanInfoFileReader infoReader)
		{
			try
			{
				infoReader = new LoglanInfoFileReader(inputFile);
			
				if(infoReader.ParsingErrors.Count > 0)
				{
					okToContinue = PromptToContinuePastErrors(inputFile, infoReader);
				}
			}
			catch(ArgumentException e)
			{
				DisplayFileOpenError(e, inputFile);
				okToContinue = false;
			}
			catch(IOException e)
			{
				DisplayFileOpenError(e, inputFile);
				okToContinue = false;
			}
			catch(UnauthorizedAccessException e)
			{
				DisplayFileOpenError(e, inputFile);
				okToContinue = false;
			}
			catch(NotSupportedException e)
			{
				DisplayFileOpenError(e, inputFile);
				okToContinue = false;
			}
			catch(ParseException e)
			{
				okToContinue = ReportParsingFailure(inputFile, e);
			}
		}

		/// <summary>
		/// One bullet line is added for each entry in CorrectionsMade, after a heading line.
		/// </summary>
		private static void ShowCorrectionsMade(ParameterSetPreparer preparer)
		{
			StringBuilder correctionsMade = new StringBuilder();
			correctionsMade.Append("The following variable names had to be changed to avoid conflicts with the " + IpResources.ApplicationShortName + " User Apps Environment:\n\n");
			foreach(string correction in preparer.CorrectionsMade)
			{
				correctionsMade.Append (String.Format("* {0}\n", correction));
			}
			MessageBox.Show(correctionsMade.ToString(), "Variables Changed", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// The same text goes to the dialog and to the log.
		/// </summary>
		private void ReportUltimateFailure(string sourceFile)
		{
			string errMsg = String.Format("Could not extract parameters from file {0}", sourceFile);
			MessageBox.Show(errMsg, "Parameter Parsing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
	
			// FileMode.Create truncates the log, so it only ever holds the latest report. Every
			// error writer in this form opens it the same way.
			StreamWriter fileWriter = new StreamWriter(File.Open(this.errorLogFile, FileMode.Create, FileAccess.Write));
			try
			{
				fileWriter.Write(errMsg);	
			}
			finally
			{
				fileWriter.Close();
			}
		}

		/// <summary>
		/// Returns true only when the user answers Yes.
		/// </summary>
		private bool PromptToExtractParametersFromCode(string inputFile)
		{
			string extractPromptMsg = String.Format("The parameters file {0} could not be found. Do you want to try getting the parameters from the code file {1}?", inputFile, this.LoglanCodeBox.Text);
			DialogResult dr = MessageBox.Show(extractPromptMsg, "Parameters File Missing", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			bool okToContinue = false;
			if(dr == DialogResult.Yes)
			{
				okToContinue = true;
			}
			else
			{
				okToContinue = false;
			}

			return okToContinue;
		}

		/// <summary>
		/// The placeholders are swapped in the format string, so the file name is printed first and
		/// the failing line after "Reason:".
		/// </summary>
		private bool ReportParsingFailure(string inputFile, ParseException e)
		{
			string errMsg = String.Format("Could not extract parameters from file {1}.\n Reason: {0}", e.GetErrorLine(), inputFile);
			MessageBox.Show(errMsg, "Parameter Parsing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// This path always returns false, so a parameters file that throws ParseException as a
			// whole ends the conversion.
			bool okToContinue = false;
			StreamWriter fileWriter = new StreamWriter(File.Open(this.errorLogFile, FileMode.Create, FileAccess.Write));
			try
			{
				fileWriter.Write(e.ToString());	
			}
			finally
			{
				fileWriter.Close();
			}
			return okToContinue; 
		}

		/// <summary>
		/// Example: two bad lines give "2 parameter lines in file ... were not read correctly:",
		/// then each line on its own row, then the question. Only Yes returns true.
		/// </summary>
		private bool PromptToContinuePastErrors(string inputFile, LoglanInfoFileReader infoReader)
		{
			StringBuilder errMsg = new StringBuilder();
			errMsg.Append(String.Format("{0} parameter lines in file \"{1}\" were not read correctly:\n", infoReader.ParsingErrors.Count, inputFile));
			foreach(ParseException pe in infoReader.ParsingErrors)
			{
				errMsg.Append(String.Format("{0}\n", pe.GetErrorLine()));
			}
			errMsg.Append("Do you want the parser to ignore these lines and continue?");
			DialogResult dr = MessageBox.Show(errMsg.ToString(), "Invalid parameters", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			bool okToContinue;
			if(dr == DialogResult.Yes)
			{
				okToContinue = true;
			}
			else
			{
				okToContinue = false;
			}
			return okToContinue;
		}

		/// <summary>
		/// Shared by every failure to open or read a file in the parameter and code steps.
		/// </summary>
		private void DisplayFileOpenError(Exception e, string filename)
		{	
			// The dialog shows only the exception message; the log gets the full ToString with its
			// stack trace.
			string errMsg = String.Format("Could not open file {1} \n Reason: {0}", e.Message, filename);
			MessageBox.Show(errMsg, "Failure to open file", MessageBoxButtons.OK, MessageBoxIcon.Error);
			StreamWriter logWriter = new StreamWriter(File.Open(this.errorLogFile, FileMode.Create, FileAccess.Write));
			try
			{
				logWriter.Write(e.ToString());	
			}
			finally
			{
				logWriter.Close();
			}
		}

		/// <summary>
		/// Returns false only for exceptions other than ParseException. Collected line errors, and
		/// a thrown ParseException, still return true, so the project is generated anyway.
		/// </summary>
		private bool GenerateCodeFile()
		{
			string inputFile = this.LoglanCodeBox.Text;
			// The code is written as "<apps dir>/<name>/UsersCode.vb", next to the Parameters
			// file.
			string outputFile = String.Format(@"{0}/{1}/{2}{3}", userProgsDirBox.Text, progNameBox.Text, targetCodeName, targetCodeExtension);
			bool okToContinue = true;

			try
			{
				// myFunctionsFile and mySourceLanguage come from whichever language setup the
				// combo handler last ran.
				ParsingEngine myEngine = new ParsingEngine(this.myReader);
				myEngine.SetSourceLanguage(this.mySourceLanguage);
				myEngine.SetFunctionsFile(this.myFunctionsFile);
				myEngine.SetParameters(this.myInputs, this.myOutputs, this.myLocals);
				myEngine.ParseCode(inputFile, outputFile);

				// The engine reports line errors through ParsingErrors rather than throwing them.
				// The success message appears only when none were collected.
				if(myEngine.ParsingErrors.Count == 0)
				{
					System.Windows.Forms.MessageBox.Show("User App created.", "Success", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					StringBuilder parsingErrors = new StringBuilder();
					parsingErrors.Append("Errors in parsing code:\n");
					// The log gets each exception's full text, while the dialog shows only the
					// count.
					foreach(Exception e in myEngine.ParsingErrors)
					{
						parsingErrors.Append(String.Format("{0}\n", e.ToString()));
					}
					StreamWriter fileWriter = new StreamWriter(File.Open(this.errorLogFile, FileMode.Create, FileAccess.Write));
					try
					{
						fileWriter.Write(parsingErrors.ToString());
					}
					finally
					{
						fileWriter.Close();
					}

					this.ShowCodeCreationErrors(myEngine);
				}
			}
			catch(ParseException e)
			{
				string errorLine = e.ToString();
				System.Windows.Forms.MessageBox.Show(errorLine, "Code Parsing Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception e)
			{
				DisplayFileOpenError(e, this.LoglanCodeBox.Text);
				okToContinue = false;
			}

			return okToContinue;
		}

		/// <summary>
		/// Only the number of failed lines and the log path appear in this dialog.
		/// </summary>
		private void ShowCodeCreationErrors(ParsingEngine myEngine)
		{
			string errStr = String.Format("There were {0} lines that failed to parse. Errors are recorded in the compiled User App. See {1} for more details", myEngine.ParsingErrors.Count, this.errorLogFile);
			MessageBox.Show(errStr, "Code Parsing errors", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Returns false when the User Apps directory is missing. Otherwise it compares the name
		/// against each subfolder, ignoring case.
		/// </summary>
		private bool DoesSpecifiedProgDirExist()
		{
			DirectoryInfo workingDir = new DirectoryInfo(userProgsDirBox.Text);
			bool dirExists = false;

			if(workingDir.Exists)
			{
				foreach(DirectoryInfo di in workingDir.GetDirectories())
				{
					if(di.Name.Equals(progNameBox.Text, StringComparison.CurrentCultureIgnoreCase))
					{
						dirExists = true;
						break;
					}
				}
			}
			return dirExists;
		}

		/// <summary>
		/// Directory.CreateDirectory does nothing when the folder already exists.
		/// </summary>
		private void CreateSpecifiedProgDir()
		{
			string folder = String.Format("{0}/{1}",  userProgsDirBox.Text, progNameBox.Text);
			Directory.CreateDirectory(folder);
		}
		
		/// <summary>
		/// Keeps the text after the last separator, up to its first dot. Example:
		/// "D:/progs/pump.lls" gives "pump", and an empty path gives an empty name.
		/// </summary>
		private string GenerateUserProgName(string path)
		{
			char[] delimiter = {'\\','/'};
			// Both separators are split on, so paths typed with forward slashes still yield the
			// file name.
			string[] names = path.Split(delimiter);
			string lastEntry = names[names.Length-1];
			string progName = "";
			int dotPosExt = lastEntry.IndexOf('.');

			if(dotPosExt != -1)
			{
				// Cuts at the first dot, not the last: "C:\data\well.v2.lls" gives "well". A path
				// ending in a separator gives an empty name.
				progName = lastEntry.Substring(0,dotPosExt);
			}
			else
			{
				progName = lastEntry;
			}

			return progName;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region InitComponent
        /// <summary>
        /// Both match boxes and the name box start checked, and progNameBox starts as "NewProgram".
        /// The event handlers are attached after those initial values are set, so none of them runs
        /// during this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.userProgsDirBox = new System.Windows.Forms.TextBox();
            this.progNameBox = new System.Windows.Forms.TextBox();
            this.LoglanParamsBox = new System.Windows.Forms.TextBox();
            this.LoglanCodeBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ParamsInLabel = new System.Windows.Forms.Label();
            this.CodeInLabel = new System.Windows.Forms.Label();
            this.findUpDirBtn = new System.Windows.Forms.Button();
            this.findParamsInBtn = new System.Windows.Forms.Button();
            this.findCodeInBtn = new System.Windows.Forms.Button();
            this.GenProgBtn = new System.Windows.Forms.Button();
            this.findMatchingCodeChk = new System.Windows.Forms.CheckBox();
            this.findMatchingParamsChk = new System.Windows.Forms.CheckBox();
            this.SelectUserProgsDirDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.findLoglanParamsDlg = new System.Windows.Forms.OpenFileDialog();
            this.findLoglanCodeDlg = new System.Windows.Forms.OpenFileDialog();
            this.sourceLangCombo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.GenProgNameChk = new System.Windows.Forms.CheckBox();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.ipDirectoryBox = new System.Windows.Forms.TextBox();
            this.buttonBrowseForIp = new System.Windows.Forms.Button();
            this.folderBrowserDialogIP = new System.Windows.Forms.FolderBrowserDialog();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // userProgsDirBox
            // 
            this.userProgsDirBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.userProgsDirBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.userProgsDirBox.Location = new System.Drawing.Point(137, 68);
            this.userProgsDirBox.Name = "userProgsDirBox";
            this.userProgsDirBox.Size = new System.Drawing.Size(391, 21);
            this.userProgsDirBox.TabIndex = 8;
            // 
            // progNameBox
            // 
            this.progNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.progNameBox.Location = new System.Drawing.Point(137, 95);
            this.progNameBox.Name = "progNameBox";
            this.progNameBox.Size = new System.Drawing.Size(391, 21);
            this.progNameBox.TabIndex = 11;
            this.progNameBox.Text = "NewProgram";
            // 
            // LoglanParamsBox
            // 
            this.LoglanParamsBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.LoglanParamsBox.Location = new System.Drawing.Point(137, 144);
            this.LoglanParamsBox.Name = "LoglanParamsBox";
            this.LoglanParamsBox.Size = new System.Drawing.Size(391, 21);
            this.LoglanParamsBox.TabIndex = 14;
            this.LoglanParamsBox.TextChanged += new System.EventHandler(this.LoglanParamsBox_TextChanged);
            // 
            // LoglanCodeBox
            // 
            this.LoglanCodeBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.LoglanCodeBox.Location = new System.Drawing.Point(137, 193);
            this.LoglanCodeBox.Name = "LoglanCodeBox";
            this.LoglanCodeBox.Size = new System.Drawing.Size(391, 21);
            this.LoglanCodeBox.TabIndex = 18;
            this.LoglanCodeBox.TextChanged += new System.EventHandler(this.LoglanCodeBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "User Apps Directory";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Program Name";
            // 
            // ParamsInLabel
            // 
            this.ParamsInLabel.AutoSize = true;
            this.ParamsInLabel.Location = new System.Drawing.Point(8, 148);
            this.ParamsInLabel.Name = "ParamsInLabel";
            this.ParamsInLabel.Size = new System.Drawing.Size(123, 13);
            this.ParamsInLabel.TabIndex = 13;
            this.ParamsInLabel.Text = "Loglan Parameters input";
            // 
            // CodeInLabel
            // 
            this.CodeInLabel.AutoSize = true;
            this.CodeInLabel.Location = new System.Drawing.Point(65, 197);
            this.CodeInLabel.Name = "CodeInLabel";
            this.CodeInLabel.Size = new System.Drawing.Size(66, 13);
            this.CodeInLabel.TabIndex = 17;
            this.CodeInLabel.Text = "Source code";
            // 
            // findUpDirBtn
            // 
            this.findUpDirBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.findUpDirBtn.Location = new System.Drawing.Point(534, 67);
            this.findUpDirBtn.Name = "findUpDirBtn";
            this.findUpDirBtn.Size = new System.Drawing.Size(75, 23);
            this.findUpDirBtn.TabIndex = 9;
            this.findUpDirBtn.Text = "Browse";
            this.findUpDirBtn.UseVisualStyleBackColor = true;
            this.findUpDirBtn.Click += new System.EventHandler(this.findUpDirBtn_Click);
            // 
            // findParamsInBtn
            // 
            this.findParamsInBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.findParamsInBtn.Location = new System.Drawing.Point(534, 143);
            this.findParamsInBtn.Name = "findParamsInBtn";
            this.findParamsInBtn.Size = new System.Drawing.Size(75, 23);
            this.findParamsInBtn.TabIndex = 15;
            this.findParamsInBtn.Text = "Browse";
            this.findParamsInBtn.UseVisualStyleBackColor = true;
            this.findParamsInBtn.Click += new System.EventHandler(this.findParamsInBtn_Click);
            // 
            // findCodeInBtn
            // 
            this.findCodeInBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.findCodeInBtn.Location = new System.Drawing.Point(534, 192);
            this.findCodeInBtn.Name = "findCodeInBtn";
            this.findCodeInBtn.Size = new System.Drawing.Size(75, 23);
            this.findCodeInBtn.TabIndex = 19;
            this.findCodeInBtn.Text = "Browse";
            this.findCodeInBtn.UseVisualStyleBackColor = true;
            this.findCodeInBtn.Click += new System.EventHandler(this.findCodeInBtn_Click);
            // 
            // GenProgBtn
            // 
            this.GenProgBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GenProgBtn.Location = new System.Drawing.Point(454, 247);
            this.GenProgBtn.Name = "GenProgBtn";
            this.GenProgBtn.Size = new System.Drawing.Size(75, 23);
            this.GenProgBtn.TabIndex = 21;
            this.GenProgBtn.Text = "Convert";
            this.GenProgBtn.UseVisualStyleBackColor = true;
            this.GenProgBtn.Click += new System.EventHandler(this.GenProgBtn_Click);
            // 
            // findMatchingCodeChk
            // 
            this.findMatchingCodeChk.AutoSize = true;
            this.findMatchingCodeChk.Checked = true;
            this.findMatchingCodeChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.findMatchingCodeChk.Location = new System.Drawing.Point(137, 170);
            this.findMatchingCodeChk.Name = "findMatchingCodeChk";
            this.findMatchingCodeChk.Size = new System.Drawing.Size(220, 17);
            this.findMatchingCodeChk.TabIndex = 16;
            this.findMatchingCodeChk.Text = "Find matching code file in same directory";
            this.findMatchingCodeChk.UseVisualStyleBackColor = true;
            this.findMatchingCodeChk.CheckedChanged += new System.EventHandler(this.findMatchingCodeChk_CheckedChanged);
            // 
            // findMatchingParamsChk
            // 
            this.findMatchingParamsChk.AutoSize = true;
            this.findMatchingParamsChk.Checked = true;
            this.findMatchingParamsChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.findMatchingParamsChk.Location = new System.Drawing.Point(137, 219);
            this.findMatchingParamsChk.Name = "findMatchingParamsChk";
            this.findMatchingParamsChk.Size = new System.Drawing.Size(252, 17);
            this.findMatchingParamsChk.TabIndex = 20;
            this.findMatchingParamsChk.Text = "Find matching parameters file in same directory";
            this.findMatchingParamsChk.UseVisualStyleBackColor = true;
            this.findMatchingParamsChk.CheckedChanged += new System.EventHandler(this.findMatchingParamsChk_CheckedChanged);
            // 
            // sourceLangCombo
            // 
            this.sourceLangCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sourceLangCombo.FormattingEnabled = true;
            this.sourceLangCombo.Items.AddRange(new object[] {
            "Loglan",
            "PowerLog"});
            this.sourceLangCombo.Location = new System.Drawing.Point(137, 12);
            this.sourceLangCombo.Name = "sourceLangCombo";
            this.sourceLangCombo.Size = new System.Drawing.Size(146, 21);
            this.sourceLangCombo.TabIndex = 1;
            this.sourceLangCombo.SelectedIndexChanged += new System.EventHandler(this.sourceLangCombo_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(41, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Source Language";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(300, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Target Language:";
            // 
            // GenProgNameChk
            // 
            this.GenProgNameChk.AutoSize = true;
            this.GenProgNameChk.Checked = true;
            this.GenProgNameChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GenProgNameChk.Location = new System.Drawing.Point(137, 121);
            this.GenProgNameChk.Name = "GenProgNameChk";
            this.GenProgNameChk.Size = new System.Drawing.Size(273, 17);
            this.GenProgNameChk.TabIndex = 12;
            this.GenProgNameChk.Text = "Generate User App name from original filename";
            this.GenProgNameChk.UseVisualStyleBackColor = true;
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtn.Location = new System.Drawing.Point(535, 247);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(74, 23);
            this.CloseBtn.TabIndex = 22;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = FENVITEC.IP.Resources.IpResources.ApplicationShortName + " Install Directory";
            // 
            // ipDirectoryBox
            // 
            this.ipDirectoryBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipDirectoryBox.Location = new System.Drawing.Point(137, 39);
            this.ipDirectoryBox.Name = "ipDirectoryBox";
            this.ipDirectoryBox.Size = new System.Drawing.Size(391, 21);
            this.ipDirectoryBox.TabIndex = 5;
            // 
            // buttonBrowseForIp
            // 
            this.buttonBrowseForIp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseForIp.Location = new System.Drawing.Point(534, 37);
            this.buttonBrowseForIp.Name = "buttonBrowseForIp";
            this.buttonBrowseForIp.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowseForIp.TabIndex = 6;
            this.buttonBrowseForIp.Text = "Browse";
            this.buttonBrowseForIp.UseVisualStyleBackColor = true;
            this.buttonBrowseForIp.Click += new System.EventHandler(this.buttonBrowseForIp_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(399, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Visual Basic.NET";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 282);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonBrowseForIp);
            this.Controls.Add(this.ipDirectoryBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.GenProgNameChk);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.sourceLangCombo);
            this.Controls.Add(this.findMatchingParamsChk);
            this.Controls.Add(this.findMatchingCodeChk);
            this.Controls.Add(this.GenProgBtn);
            this.Controls.Add(this.findCodeInBtn);
            this.Controls.Add(this.findParamsInBtn);
            this.Controls.Add(this.findUpDirBtn);
            this.Controls.Add(this.CodeInLabel);
            this.Controls.Add(this.ParamsInLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LoglanCodeBox);
            this.Controls.Add(this.LoglanParamsBox);
            this.Controls.Add(this.progNameBox);
            this.Controls.Add(this.userProgsDirBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.Text = "PowerLog/LogLan Converter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }

}
