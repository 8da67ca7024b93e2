/*
 * Wraps a GenericParameter so that a form row can show its safe name, edit its comment as display
 * text, and carry the input data type chosen for it.
 */
namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary.ParameterFileCreation.Powerlog
{
    public class InputDataObject
    {
        #region Variables and declarations
        private GenericParameter _genericObject = new GenericParameter();
        #endregion Variables and declarations

        #region Accessors
        public string CodeName { get { return _genericObject.SafeName; } }
        /// <summary>
        /// DisplayName and Description both read the same Comment, so setting DisplayName also
        /// changes what Description returns.
        /// </summary>
        public string DisplayName 
        { 
            get { return _genericObject.Comment; }
            set { _genericObject.Comment = value; }
        }
        public string Description { get { return _genericObject.Comment; } }
        public InputDataType DataType { get; set; }
        public GenericParameter GenericObject
        {
            get { return _genericObject; }
            set { _genericObject = value; }
        }
        #endregion Accessors
        
    }
}
