/*
 * Represents one survey file and loads it on demand. The first read of Headers or Rows creates
 * both collections. When FileName is set, it then asks the factory for a parser, which reads the
 * file into Content, HeaderContent and DataContent. The chosen parser then fills Headers and Rows.
 * Parsing runs at most once per instance.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Callemex.ComponentModel;

namespace Callemex.IO.DeviationSurvey
{
    public class WellDeviationSurvey : PropertyChangedBase
    {
        public WellDeviationSurvey()
        {
            
        }
        /// <summary>
        /// Throws FileNotFoundException at once if the path does not exist. Nothing is read until
        /// Headers or Rows is first used.
        /// </summary>
        public WellDeviationSurvey(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                throw new FileNotFoundException(fileName);
            }
            FileName = fileName;
        }
        private string _fileName;
        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                NotifyOfPropertyChange(()
                    => FileName);
            }
        }
        private string _content;
        public string Content
        {
            get { return _content; }
            set
            {
                _content = value;
                NotifyOfPropertyChange(() => Content);
            }
        }
        private ObservableCollection<WellDeviationSurveyColumn> _headers;
        private ObservableCollection<WellDeviationSurveyRow> _rows;

        public ObservableCollection<WellDeviationSurveyColumn> Headers
        {
            get
            {
                if (_headers.IsNull())
                {
                    // The collections are assigned before ReadData, so its own use of Headers and
                    // Rows finds them non-null instead of re-entering this branch.
                    AssignHeadersAndRows();
                    ReadData();
                }
                return _headers;
            }
        }

        public ObservableCollection<WellDeviationSurveyRow> Rows
        {
            get
            {
                if (_rows.IsNull())
                {
                    AssignHeadersAndRows();
                    ReadData();
                }
                return _rows;
            }
        }

        public string HeaderContent { get; set; }

        private IList<string> _dataContent;
        public IList<string> DataContent
        {
            // Created on first use so that FindData can append to it.
            get { return _dataContent ?? (_dataContent = new List<string>()); }
        }

        internal IWellDeviationSurveyParser Parser;

        private bool _isParsed;

        internal void AssignHeadersAndRows()
        {
            _headers = new ObservableCollection<WellDeviationSurveyColumn>();
            _rows = new ObservableCollection<WellDeviationSurveyRow>();
        }

        private void ReadData()
        {
            // Without a file name, both collections stay empty and _isParsed stays false.
            if (!string.IsNullOrEmpty(FileName))
            {
                if (!_isParsed)
                {
                    Headers.Clear();
                    Rows.Clear();
                    IWellDeviationSurveyParser parser = WellDeviationSurveyParserFactory.GetParser(this);
                    if (parser.IsNotNull())
                    {
                        parser.Parse(this);

                    }
                }
                // Set even when no parser was found, so the file is not read again.
                _isParsed = true;
            }
        }
    }
}
