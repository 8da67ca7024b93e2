/*
 * Holds one station of a deviation survey. Parsers fill it by reflection, using property names
 * from TokenUtility.PropertyNames and LasTokensToProperty, so renaming a property or changing its
 * type breaks those tables. Text columns are passed in as strings and every other value as a
 * double. Each setter stores the value and then calls NotifyOfPropertyChange for that property. A
 * numeric field the survey lacks keeps the default 0, which cannot be told apart from a real zero.
 */
using Callemex.ComponentModel;

namespace Callemex.IO.DeviationSurvey
{
    public class WellDeviationSurveyRow : PropertyChangedBase
    {
        private string _uwi;
        private string _wellName;
        private string _boreholeName;
        private double _md;
        private double _depth;
        private double _tvdRe;
        private double _tvdSeis;
        private double _subsea;
        private double _locationX;
        private double _locationY;
        private double _inclination;
        private double _azimuth;
        private double _distanceDX;
        private double _distanceDY;
        private double _originalAzimuth;
        private double _originalDX;
        private double _originalDY;

        /// <summary>
        /// Filled from a UWI text column or, for LAS input, from the log's UWI.
        /// </summary>
        public string UWI
        {
            get { return _uwi; }
            set
            {
                _uwi = value;
                NotifyOfPropertyChange(() => UWI);
            }
        }

        /// <summary>
        /// Filled from a Well Name text column or, for LAS input, from the log's well name.
        /// </summary>
        public string WellName
        {
            get { return _wellName; }
            set
            {
                _wellName = value;
                NotifyOfPropertyChange(() => WellName);
            }
        }

        /// <summary>
        /// Filled only from a Borehole Name text column.
        /// </summary>
        public string BoreholeName
        {
            get { return _boreholeName; }
            set
            {
                _boreholeName = value;
                NotifyOfPropertyChange(() => BoreholeName);
            }
        }

        /// <summary>
        /// Filled from Measured Depth or MD columns, or from the X values of a LAS log's first
        /// curve.
        /// </summary>
        public double MD
        {
            get { return _md; }
            set
            {
                _md = value;
                NotifyOfPropertyChange(() => MD);
            }
        }
        /// <summary>
        /// Filled only from a column headed Depth, kept apart from MD.
        /// </summary>
        public double Depth
        {
            get { return _depth; }
            set
            {
                _depth = value;
                NotifyOfPropertyChange(() => Depth);
            }
        }

        /// <summary>
        /// Filled from TVD (R.E.) or TVD columns, or from a LAS TVD curve.
        /// </summary>
        public double TVDRE
        {
            get { return _tvdRe; }
            set
            {
                _tvdRe = value;
                NotifyOfPropertyChange(() => TVDRE);
            }
        }
        /// <summary>
        /// Filled only from a TVD (Seis.) column.
        /// </summary>
        public double TVDSeis
        {
            get { return _tvdSeis; }
            set
            {
                _tvdSeis = value;
                NotifyOfPropertyChange(() => TVDSeis);
            }
        }

        /// <summary>
        /// Filled only from a Subsea column.
        /// </summary>
        public double Subsea
        {
            get { return _subsea; }
            set
            {
                _subsea = value;
                NotifyOfPropertyChange(() => Subsea);
            }
        }
        /// <summary>
        /// Filled from a Location X column or a bare X column.
        /// </summary>
        public double LocationX
        {
            get { return _locationX; }
            set
            {
                _locationX = value;
                NotifyOfPropertyChange(() => LocationX);
            }
        }

        /// <summary>
        /// Filled from a Location Y column or a bare Y column.
        /// </summary>
        public double LocationY
        {
            get { return _locationY; }
            set
            {
                _locationY = value;
                NotifyOfPropertyChange(() => LocationY);
            }
        }

        /// <summary>
        /// Filled from Inclination or Inc columns, or from LAS INCL or DEVI curves.
        /// </summary>
        public double Inclination
        {
            get { return _inclination; }
            set
            {
                _inclination = value;
                NotifyOfPropertyChange(() => Inclination);
            }
        }

        /// <summary>
        /// Filled from Azm or Azimuth columns, or from LAS AZMH, AZM or HAZI curves.
        /// </summary>
        public double Azimuth
        {
            get { return _azimuth; }
            set
            {
                _azimuth = value;
                NotifyOfPropertyChange(() => Azimuth);
            }
        }

        /// <summary>
        /// Filled from Distance DX or EW columns, or from LAS E/W, E/WDepar or EW curves.
        /// </summary>
        public double DistanceDX
        {
            get { return _distanceDX; }
            set
            {
                _distanceDX = value;
                NotifyOfPropertyChange(() => DistanceDX);
            }
        }
        /// <summary>
        /// Filled from Distance DY or NS columns, or from LAS N/S, N/SDepar or NS curves.
        /// </summary>
        public double DistanceDY
        {
            get { return _distanceDY; }
            set
            {
                _distanceDY = value;
                NotifyOfPropertyChange(() => DistanceDY);
            }
        }

        /// <summary>
        /// Filled only from an OrigAzimuth column.
        /// </summary>
        public double OriginalAzimuth
        {
            get { return _originalAzimuth; }
            set
            {
                _originalAzimuth = value;
                NotifyOfPropertyChange(() => OriginalAzimuth);
            }
        }

        /// <summary>
        /// Filled only from an Orig DX column.
        /// </summary>
        public double OriginalDX
        {
            get { return _originalDX; }
            set
            {
                _originalDX = value;
                NotifyOfPropertyChange(() => OriginalDX);
            }
        }

        /// <summary>
        /// Filled only from an Orig DY column.
        /// </summary>
        public double OriginalDY
        {
            get { return _originalDY; }
            set
            {
                _originalDY = value;
                NotifyOfPropertyChange(() => OriginalDY);
            }
        }
    }
}
