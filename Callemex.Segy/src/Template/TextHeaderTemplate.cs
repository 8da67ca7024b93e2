using Callemex.ComponentModel;
using Callemex.Xml.Serialization;

namespace Callemex.Segy.Template
{
    /// <summary>
    /// Defines a Segy Text Header.
    /// </summary>
    public class TextHeaderTemplate : PropertyChangedBase
    {
        #region Constants and Fields

        /// <summary>
        /// Text header positions are held as plain integers with no range checks, and zero is the
        /// reset state for all of them.
        /// </summary>
        int _lineNameRowPosition;
        int _lineNameColumnPosition;
        int _lineNameLength;
        int _versionNameRowPosition;
        int _versionNameColumnPosition;
        int _versionNameLength;
        int _dataTypeNameRowPosition;
        int _dataTypeNameColumnPosition;
        int _dataTypeNameLength;

        #endregion

        #region Properties

        /// <summary>
        /// Row of the line name in the text header.
        /// </summary>
        public int LineNameRowPosition
        {
            get { return _lineNameRowPosition; }
            set
            {
                _lineNameRowPosition = value;
                NotifyOfPropertyChange(() => LineNameRowPosition);
            }
        }

        /// <summary>
        /// Column of the line name in the text header.
        /// </summary>
        public int LineNameColumnPosition
        {
            get { return _lineNameColumnPosition; }
            set
            {
                _lineNameColumnPosition = value;
                NotifyOfPropertyChange(() => LineNameColumnPosition);
            }
        }

        /// <summary>
        /// Length of the line name in the text header.
        /// </summary>
        public int LineNameLength
        {
            get { return _lineNameLength; }
            set
            {
                _lineNameLength = value;
                NotifyOfPropertyChange(() => LineNameLength);
            }
        }

        /// <summary>
        /// Row of the version name in the text header.
        /// </summary>
        public int VersionNameRowPosition
        {
            get { return _versionNameRowPosition; }
            set
            {
                _versionNameRowPosition = value;
                NotifyOfPropertyChange(() => VersionNameRowPosition);
            }
        }

        /// <summary>
        /// Column of the version name in the text header.
        /// </summary>
        public int VersionNameColumnPosition
        {
            get { return _versionNameColumnPosition; }
            set
            {
                _versionNameColumnPosition = value;
                NotifyOfPropertyChange(() => VersionNameColumnPosition);
            }
        }

        /// <summary>
        /// Length of the version name in the text header.
        /// </summary>
        public int VersionNameLength
        {
            get { return _versionNameLength; }
            set
            {
                _versionNameLength = value;
                NotifyOfPropertyChange(() => VersionNameLength);
            }
        }

        /// <summary>
        /// Row of the data type name in the text header.
        /// </summary>
        public int DataTypeNameRowPosition
        {
            get { return _dataTypeNameRowPosition; }
            set
            {
                _dataTypeNameRowPosition = value;
                NotifyOfPropertyChange(() => DataTypeNameRowPosition);
            }
        }

        /// <summary>
        /// Column of the data type name in the text header.
        /// </summary>
        public int DataTypeNameColumnPosition
        {
            get { return _dataTypeNameColumnPosition; }
            set
            {
                _dataTypeNameColumnPosition = value;
                NotifyOfPropertyChange(() => DataTypeNameColumnPosition);
            }
        }

        /// <summary>
        /// Length of the data type name in the text header.
        /// </summary>
        public int DataTypeNameLength
        {
            get { return _dataTypeNameLength; }
            set
            {
                _dataTypeNameLength = value;
                NotifyOfPropertyChange(() => DataTypeNameLength);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Init values.
        /// </summary>
        public void Reset()
        {
            // Every property is set through its setter, so Reset raises a change notification for
            // each of the nine fields.
            this.LineNameLength = 0;
            this.LineNameRowPosition = 0;
            this.LineNameColumnPosition = 0;
            this.VersionNameLength = 0;
            this.VersionNameRowPosition = 0;
            this.VersionNameColumnPosition = 0;
            this.DataTypeNameLength = 0;
            this.DataTypeNameRowPosition = 0;
            this.DataTypeNameColumnPosition = 0;
        }

        #endregion
    }
}
