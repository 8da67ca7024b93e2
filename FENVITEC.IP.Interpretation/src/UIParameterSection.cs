using System.Collections.Generic;

namespace FENVITEC.IP.Interpretation
{
    /// <summary>
    /// Wrapper for a logical section of the interpretation panel when displaying interpretation parameters(typically on the same page or tab)
    /// </summary>
    /// <typeparam name="ParamEnum"></typeparam>
    public class UIParameterSection<ParamEnum>
    {
        #region Class Fields

        private string _name;
        private List<ParamEnum> _parameters;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<ParamEnum> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        #endregion

        #region Construction

        /// <summary>
        /// The parameter list starts empty, and the parameters are added later in display order.
        /// </summary>
        public UIParameterSection(string name)
        {
            _name = name;
            _parameters = new List<ParamEnum>();
        }

        #endregion

    }
}
