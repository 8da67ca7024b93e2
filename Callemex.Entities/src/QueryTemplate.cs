/*
 * Holds a named query template with a date range and a list of DoubleQueryTemplateData, raising
 * PropertyChanged when the name or either date is set. The list is read through a wrapping getter
 * and replaced through SetDoubleQueryTemplateData.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    public class QueryTemplate : INotifyPropertyChanged
    {
        private string _name;
        private DateTime _dateMin;
        private DateTime _dateMax;
        private Collection<DoubleQueryTemplateData> _doubleQueryTemplateData = new Collection<DoubleQueryTemplateData>();

        public string Name
        {
            get { return _name; }
            // Raises PropertyChanged on every set, even when the value is unchanged.
            set { _name = value; OnPropertyChanged("Name");}
        }

        public DateTime DateMin
        {
            get { return _dateMin; }
            set { _dateMin = value; OnPropertyChanged("DateMin");}
        }

        public DateTime DateMax
        {
            get { return _dateMax; }
            set { _dateMax = value; OnPropertyChanged("DateMax");}
        }

        public Collection<DoubleQueryTemplateData> DoubleQueryTemplateData
        {
            // Each read wraps the template's own list, so adding to or removing from the result
            // changes the template; XmlSerializer fills a saved template's data this way on reading.
            get { return new Collection<DoubleQueryTemplateData>( _doubleQueryTemplateData); }
        }

        public void SetDoubleQueryTemplateData( Collection<DoubleQueryTemplateData> newValues)
        {
            // Copies the caller's items into a fresh List, so later changes to newValues do not
            // reach the template; a null argument throws from the List constructor.
            _doubleQueryTemplateData = new Collection<DoubleQueryTemplateData>(new List<DoubleQueryTemplateData>(newValues));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
