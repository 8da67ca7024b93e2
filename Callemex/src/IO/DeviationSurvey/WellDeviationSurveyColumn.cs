/*
 * Holds the name of one survey column, calling NotifyOfPropertyChange whenever it is set.
 */
using Callemex.ComponentModel;

namespace Callemex.IO.DeviationSurvey
{
    public class WellDeviationSurveyColumn : PropertyChangedBase
    {
        private string _columnName;

        public string ColumnName
        {
            get { return _columnName; }
            set
            {
                _columnName = value;
                NotifyOfPropertyChange(()=>ColumnName);
            }
        }
    }
}
