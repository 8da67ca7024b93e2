using System.Collections.Generic;

namespace FENVITEC.IP.Interpretation
{
    /// <summary>
    /// Configures the UI interface for editing parameters, makes good type of config possible.
    /// </summary>
    /// <typeparam name="TParamEnum"></typeparam>
    public class UIConfig<TParamEnum>
    {
        #region Class Fields

        private List<UIParameterSection<TParamEnum>> _paramSections;

        /// <summary>
        /// The setter may replace the list with null, since nothing guards against it.
        /// </summary>
        public List<UIParameterSection<TParamEnum>> ParamSections
        {
            get { return _paramSections; }
            set { _paramSections = value; }
        }
        #endregion

        #region Construction

        /// <summary>
        /// The list starts empty so that sections can be added to it straight away.
        /// </summary>
        public UIConfig()
        {
            _paramSections = new List<UIParameterSection<TParamEnum>>();
        }

        #endregion

    }
}
