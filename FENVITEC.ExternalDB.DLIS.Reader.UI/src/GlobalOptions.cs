/*
 * Keeps process-wide DLIS import options in memory as static properties, each backed by a field of
 * one private instance created when the type is first used. Nothing here reads or writes persisted
 * settings, so every value starts at its field default in each new process. A change made through
 * a property is seen by every later reader. No locking is used around the getters or setters.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.UI;
using FENVITEC.IP.UI.Dialogs;
using FENVITEC.IP.UI.WinForms.Components.IPDialog;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI {
	/// <summary>
	/// To save & retrieve general import options
	/// </summary>
	public class GlobalOptions {
		// This is a singleton
		private static readonly GlobalOptions instance = new GlobalOptions();

		/// <summary>
		/// A private constructor leaves the static instance as the only object, so every option has
		/// exactly one stored value.
		/// </summary>
		private GlobalOptions() {}

        #region Options

        /// <summary>
        /// Each static property reads and writes the matching field of the single instance, with no
        /// validation: any string, including an empty prefix, is accepted.
        /// </summary>
        public static bool FramePerSequence {
            get { return instance.framePerSequence; }
            set { instance.framePerSequence = value; }
        }
        private bool framePerSequence				= false;
        public static string FramePrefix {
            get { return instance.framePrefix; }
            set { instance.framePrefix = value; }
        }
        /// <summary>
        /// The two prefix options start as "DLIS" and "LFN", and their related per-sequence flags
        /// start as false.
        /// </summary>
        private string framePrefix					= "DLIS";
        public static bool LogicalfilePerSequence {
            get { return instance.logicalfilePerSequence; }
            set { instance.logicalfilePerSequence = value; }
        }
        private bool logicalfilePerSequence			= false;
        public static string LogicalfilePrefix {
            get { return instance.logicalfilePrefix; }
            set { instance.logicalfilePrefix = value; }
        }
        private string logicalfilePrefix			= "LFN";
        public static bool UseSource {
            get { return instance.useSource; }
            set { instance.useSource = value; }
        }
        private bool useSource						= false;
        public static bool UseRecallLogKeys {
            get { return instance.useRecallLogKeys; }
            set { instance.useRecallLogKeys = value; }
        }
        private bool useRecallLogKeys				= false;
        public static bool UseParameters {
            get { return instance.useParameters; }
            set { instance.useParameters = value; }
        }
        private bool useParameters					= false;
        public static bool ExtendWell {
            get { return instance.extendWell; }
            set { instance.extendWell = value; }
        }
        private bool extendWell						= true;
        public static bool ExtendSet {
            get { return instance.extendSet; }
            set { instance.extendSet = value; }
        }
        /// <summary>
        /// Although this field is public, the only instance is private, so outside code can reach
        /// it only through ExtendSet.
        /// </summary>
        public bool extendSet						= true;
        public static bool LoadAsArray {
            get { return instance.loadAsArray; }
            set { instance.loadAsArray = value; }
        }
        private bool loadAsArray					= true;
        public static bool OverwriteCurve {
            get { return instance.overwriteCurve; }
            set { instance.overwriteCurve = value; }
        }
        private bool overwriteCurve					= false;
        public static bool RenameCurve {
            get { return instance.renameCurve; }
            set { instance.renameCurve = value; }
        }
        private bool renameCurve					= true;
        public static bool LoadAllCurves {
            get { return instance.loadAllCurves; }
            set { instance.loadAllCurves = value; }
        }
        private bool loadAllCurves					= false;
        public static bool UseWellUnit {
            get { return instance.useWellUnit; }
            set { instance.useWellUnit = value; }
        }
        private bool useWellUnit					= false;
        /// <summary>
        /// Starts empty, and the related UseWellUnit flag starts as false.
        /// </summary>
        public static string WellUnit {
            get { return instance.wellUnit; }
            set { instance.wellUnit = value; }
        }
        private string wellUnit						= "";
        private bool useWellName					= false;
        public static bool UseWellName {
            get { return instance.useWellName; }
            set { instance.useWellName = value; }
        }
        private bool useFileSequenceAsRunNo			= false;
        public static bool UseFileSequenceAsRunNo {
            get { return instance.useFileSequenceAsRunNo; }
            set { instance.useFileSequenceAsRunNo = value; }
        }
        /// <summary>
        /// Image-tool creation and mask application start enabled, while the companion
        /// AutoCreateImageToolsValid flag starts as false.
        /// </summary>
        private bool autoCreateImageTools			= true;
        public static bool AutoCreateImageTools {
            get { return instance.autoCreateImageTools; }
            set { instance.autoCreateImageTools = value; }
        }
        private bool autoCreateImageToolsValid		= false;
        public static bool AutoCreateImageToolsValid {
            get { return instance.autoCreateImageToolsValid; }
            set { instance.autoCreateImageToolsValid = value; }
        }
        private bool autoApplyImageMask				= true;
        public static bool AutoApplyImageToolMask {
            get { return instance.autoApplyImageMask; }
            set { instance.autoApplyImageMask = value; }
        }

        /// <summary>
        /// Starts false, so checking stays limited to the first logical file until a caller turns
        /// this on.
        /// </summary>
        private bool checkAllLogicalFilesForImageTool = false;
		/// <summary>
		/// Whether LIS file import should check all logical files for image tool in the LIS file to create the tool - otherwise only check the first logical file
		/// </summary>
		public static bool CheckAllLogicalFilesForImageTools {
			get { return instance.checkAllLogicalFilesForImageTool; }
			set { instance.checkAllLogicalFilesForImageTool = value; }
		}
		#endregion
    }
}
