using Callemex.Applications.SegyDirect.SDK.Template;
using Callemex.ComponentModel;
using Callemex.IO;
using Callemex.Segy.Properties;
using Callemex.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Callemex.Segy.Template
{
    /// <summary>
    /// Defines SEGY template.
    /// </summary>
    public class SegyTemplate : PropertyChangedBase
    {
        #region Constants and Fields

        /// <summary>
        /// SEGY Template folder
        /// </summary>
        internal const string _templateFolder = "Templates";

        /// <summary>
        /// User-saved template folder.
        /// </summary>
        internal const string _userTemplateFolder = "UserTemplates";

        /// <summary>
        /// Template file extension.
        /// </summary>
        internal const string _fileExtension = ".sgyml";

        /// <summary>
        /// Default file name without extension
        /// </summary>
        internal const string _defaultFileName = "defaultFileName";

        /// <summary>
        /// Default name without extension.
        /// </summary>
        internal const string _defaultName = "__DefaultSegyRev1Template__";

        /// <summary>
        /// Guessed default name without extension
        /// </summary>
        internal const string _guessDefaultName = "_guessedDefault";

        /// <summary>
        /// Max supported path length.
        /// </summary>
        internal const int _maxPathLength = 260;

        /// <summary>
        /// Name.
        /// </summary>
        string _name;

        /// <summary>
        /// Is the Segy ASCII?
        /// </summary>
        bool _isAscii;

        /// <summary>
        /// Is this a 3D output?  If not, this is a 2D.
        /// </summary>
        [XmlIgnore]
        bool _is3D;

        /// <summary>
        /// Is this PreStack?
        /// </summary>
        [XmlIgnore]
        bool _isPreStack;

        /// <summary>
        /// Has Additional StartTime using microseconds enabled.
        /// </summary>
        [XmlIgnore]
        bool _isAdditionalStartTimeMicroseconds;

        #endregion

        /// <summary>
        /// The parameterless constructor is what XML deserialization and Clone use; it builds an
        /// empty big-endian binary template rather than loading Rev1 defaults.
        /// </summary>
        public SegyTemplate() : this(false, true, false)
        {
        }

        #region Constructors

        /// <summary>
        /// Starts as true so that the IsBigEndian assignment in the constructor only pushes byte
        /// order onto fields when the caller asks for little endian.
        /// </summary>
        [XmlIgnore]
        bool _isBigEndian = true;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SegyTemplate" /> class.
        /// </summary>
        /// <param name="loadRev1Defaults">Load Rev1 template's defaults if true.</param>
        /// <param name="isBigEndian">bool indicating whether the Segy is Big Endian.</param>
        /// <param name="isAscii">bool indicating whether the Segy is Ascii.</param>
        public SegyTemplate(bool loadRev1Defaults, bool isBigEndian, bool isAscii)
        {
            // The sub-templates must exist before IsBigEndian is set, because its setter walks
            // their field lists.
            TextHeaderTemplate = new TextHeaderTemplate();
            BinaryHeaderTemplate = new BinaryHeaderTemplate(loadRev1Defaults, isBigEndian);
            TraceHeaderTemplate = new TraceHeaderTemplate(loadRev1Defaults, isBigEndian);
            // Runs after both header templates are built so that SetBigEndian reaches their
            // fields; with true it changes nothing, since the backing field already holds true.
            IsBigEndian = isBigEndian;
            IsAscii = isAscii;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Template name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Raises a change notification only when the name really changes, so re-applying
                // the same guessed name stays quiet.
                if (value != _name)
                {
                    _name = value;
                    NotifyOfPropertyChange(() => Name);
                }
            }
        }

        /// <summary>
        /// Whether the SEGY is written in Big Endian byte order.
        /// </summary>
        public bool IsBigEndian
        {
            get { return _isBigEndian; }
            set
            {
                // Byte order is pushed down to every binary and trace header field only on a real
                // change, so the fields can end up differing from this flag if they are edited
                // directly.
                if (value != _isBigEndian)
                {
                    _isBigEndian = value; 
                    // This setter raises no property change notification, unlike the other flags.
                    SetBigEndian(value);
                }
            }
        }

        /// <summary>
        /// Is the Segy ASCII?
        /// </summary>
        public bool IsAscii
        {
            get { return _isAscii; }
            set
            {
                // Unlike Name, these flags notify on every assignment, even when the value has not
                // changed.
                _isAscii = value;
                NotifyOfPropertyChange(() => IsAscii);
            }
        }

        /// <summary>
        /// Is this Segy a 3D?  If not, it is a 2D.
        /// </summary>
        public bool Is3D
        {
            get { return _is3D; }
            set
            {
                _is3D = value;
                NotifyOfPropertyChange(() => Is3D);
            }
        }

        /// <summary>
        /// Is this PreStack?
        /// </summary>
        public bool IsPreStack
        {
            get { return _isPreStack; }
            set
            {
                _isPreStack = value;
                NotifyOfPropertyChange(() => IsPreStack);
            }
        }

        /// <summary>
        /// Has Additional StartTime using microseconds enabled.
        /// </summary>
        public bool IsAdditionalStartTimeMicroseconds
        {
            get { return _isAdditionalStartTimeMicroseconds; }
            set
            {
                _isAdditionalStartTimeMicroseconds = value;
                NotifyOfPropertyChange(() => IsAdditionalStartTimeMicroseconds);
            }
        }

        /// <summary>
        /// Text Header Template.
        /// </summary>
        public TextHeaderTemplate TextHeaderTemplate { get; set; }

        /// <summary>
        /// Binary Header Template
        /// </summary>
        public BinaryHeaderTemplate BinaryHeaderTemplate { get; set; }

        /// <summary>
        /// Template for fields and positions in the trace header.
        /// </summary>
        public TraceHeaderTemplate TraceHeaderTemplate { get; set; }

        /// <summary>
        /// Gets the e default user template folder.
        /// </summary>
        /// <value>
        /// The e default user template folder.
        /// </value>
        internal static string DefaultUserTemplateFolder
        {
            get { return _userTemplateFolder; }
        }

        /// <summary>
        /// Gets the default template folder.
        /// </summary>
        /// <value>
        /// The default template folder.
        /// </value>
        internal static string DefaultTemplateFolder
        {
            get { return _templateFolder; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>SegyTemplate.</returns>
        public SegyTemplate Clone()
        {
            // Deep copy by an XML round trip, so members marked XmlIgnore or without public
            // setters come back with constructor defaults.
            return ObjectSerialization.Deserialize<SegyTemplate>(ObjectSerialization.Serialize<SegyTemplate>(this));
        }


        #endregion

        #region Internal Properties

        /// <summary>
        ///     Gets the default file name.
        /// </summary>
        internal static string DefaultFileName
        {
            // Gives "Templates\defaultFileName.sgyml" on Windows, a path relative to the current
            // directory.
            get { return Path.ChangeExtension(Path.Combine(_templateFolder, _defaultFileName), _fileExtension); }
        }

        /// <summary>
        ///     Gets the default user template file name.
        /// </summary>
        internal static string DefaultUserTemplateFileName
        {
            get { return Path.ChangeExtension(Path.Combine(_userTemplateFolder, _defaultFileName), _fileExtension); }
        }

        /// <summary>
        /// Gets the name of the default template.
        /// </summary>
        /// <value>
        /// The name of the default template.
        /// </value>
        internal static string DefaultTemplateName
        {
            get
            {
                return _defaultName;
            }
        }
        
        /// <summary>
        /// Gets the name of the guessed default template.
        /// </summary>
        /// <value>
        /// The name of the guessed default template.
        /// </value>
        internal static string GuessDefaultTemplateName
        {
            get
            {
                return _guessDefaultName;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether this instance is default template.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is default template; otherwise, <c>false</c>.
        /// </value>
        public bool IsDefaultTemplate
        {
            get
            {
                // Default status depends only on the name, so renaming a default template turns it
                // into a user template.
                return this.Name == SegyTemplate.DefaultTemplateName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is guess template.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is guess template; otherwise, <c>false</c>.
        /// </value>
        public bool IsGuessTemplate
        {
            get
            {
                // Guessed names all begin with the "_guessedDefault" prefix and go on with the
                // encoded field positions; a null Name throws here.
                return this.Name.StartsWith(SegyTemplate.GuessDefaultTemplateName, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is user template.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is user template; otherwise, <c>false</c>.
        /// </value>
        internal bool IsUserTemplate
        {
            get
            {
                // Any template that is neither default nor guessed counts as a user template,
                // including one with a null or empty name.
                return ((this.Name == null || !this.IsGuessTemplate) && !this.IsDefaultTemplate);
            }
        }

        /// <summary>
        /// Gets the segy template file extension.
        /// </summary>
        /// <value>
        /// The segy template file extension.
        /// </value>
        public static string SegyTemplateFileExtension
        {
            get { return SegyTemplate._fileExtension; }
        }
       
        #endregion

        #region Public Methods

        /// <summary>
        ///     Initial load of the template based on Rev1 definitions.
        /// </summary>
        public void LoadRev1Defaults()
        {
            // The binary header is loaded first, then the trace header, and both use the current
            // IsBigEndian.
            LoadBinaryTemplateRev1Default();
            LoadTraceHeaderTemplateRev1Defaults();
        }

        /// <summary>
        ///     Read a template from the specified file path.
        /// </summary>
        /// <param name="path">File path.</param>
        /// <returns>Segy Template.</returns>
        public static SegyTemplate Read(string path)
        {
            // Whitespace-only paths are rejected along with null and empty ones, all reported as
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(path))
                throw new ArgumentNullException("path", Resources.SegyTemplatePathIsNullOrEmpty);
            if (!File.Exists(path))
                throw new FileNotFoundException(Callemex.Properties.Resources.FileNotFoundExceptionMessage, path);

            // File existence is checked first so a missing file gives FileNotFoundException rather
            // than a serializer error.
            return ObjectSerialization.Read<SegyTemplate>(path);
        }


        public void SaveAs(string templatePath)
        {
            // The path is validated before writing, so an invalid path fails without touching the
            // file system.
            Utility.ValidateFilePath(templatePath);
            ObjectSerialization.Write<SegyTemplate>(templatePath, this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Call this method to initially define the Binary Template from Rev1 specs.
        /// </summary>
        internal void LoadBinaryTemplateRev1Default()
        {
            this.BinaryHeaderTemplate.LoadRev1Defaults(IsBigEndian);
        }

        /// <summary>
        /// Call this method to initially define the Trace Header Template from Rev1 specs.
        /// </summary>
        internal void LoadTraceHeaderTemplateRev1Defaults()
        {
            this.TraceHeaderTemplate.LoadRev1Defaults(IsBigEndian);
        }

        internal void UpdateBinaryHeaderLayoutFieldsForIsBigEndian(bool isBigEndian)
        {
            // A template whose header templates were set to null, for example by deserialization,
            // is skipped instead of throwing.
            if (this.BinaryHeaderTemplate == null) { return; }

            foreach (var field in this.BinaryHeaderTemplate.Fields)
            {
                field.IsBigEndian = isBigEndian;
            }
        }

        internal void UpdateTraceHeaderLayoutFieldsForIsBigEndian(bool isBigEndian)
        {
            if (this.TraceHeaderTemplate == null) { return; }

            foreach (var field in this.TraceHeaderTemplate.Fields)
            {
                field.IsBigEndian = isBigEndian;
            }
        }

        /// <summary>
        /// Creates the name of the guess template.
        /// </summary>
        /// <returns>System.String.</returns>
        internal string CreateGuessTemplateName()
        {
            // Encodes shotpoint position and format, X position and format, then endian and ASCII
            // flags, e.g. "_guessedDefault196_2_180_2TF" when both formats cast to 2. Templates
            // with the same guess therefore share a name.
            return
                string.Format(CultureInfo.InvariantCulture,
                    SegyTemplate.GuessDefaultTemplateName +
                    "{0}_{1}_{2}_{3}{4}{5}",
                    this.TraceHeaderTemplate[HeaderFieldName.Shotpoint.ToString()].ByteLocation,
                    (int)this.TraceHeaderTemplate[HeaderFieldName.Shotpoint.ToString()].DataFormat,
                    this.TraceHeaderTemplate[HeaderFieldName.XLocation.ToString()].ByteLocation,
                    (int)this.TraceHeaderTemplate[HeaderFieldName.XLocation.ToString()].DataFormat,
                    this.IsBigEndian ? "T" : "F",
                    this.IsAscii ? "T" : "F");
        }

        /// <summary>
        ///     Creates the default template with guessed name.
        /// </summary>
        /// <returns>Default template with guessed name.</returns>
        internal static SegyTemplate CreatDefaultTemplate()
        {
            SegyTemplate result = new SegyTemplate();
            result.LoadRev1Defaults();
            // The name can only be built after the Rev1 defaults, since it reads the Shotpoint and
            // XLocation fields they define.
            result.Name = result.CreateGuessTemplateName();
            return result;
        }

        /// <summary>
        /// Add new fields and rename based on guessed name.
        /// </summary>
        /// <param name="newFields">New field list to add.</param>
        internal void AddNewFieldsAndRename(List<CompoundField> newFields)
        {
            // A null list leaves both the fields and the name unchanged.
            if (newFields.IsNull())
            { return; }

            foreach (CompoundField fieldDefinition in newFields)
            {
                this.TraceHeaderTemplate.AddFieldDefinition(fieldDefinition);
            }

            // The template is renamed even when the list is empty, so the name always matches the
            // current field positions.
            this.Name = this.CreateGuessTemplateName();
        }

        internal void SetBigEndian(bool isTrue)
        {
            // Binary and trace header fields are both switched so that the two templates always
            // decode with the same byte order.
            UpdateBinaryHeaderLayoutFieldsForIsBigEndian(isTrue);
            UpdateTraceHeaderLayoutFieldsForIsBigEndian(isTrue);
        }

        #endregion
    }
}
