/*
 * Stores one fault-polygon vertex that may carry world XY coordinates, a line/trace survey point,
 * a line/trace index point, a survey id and a Z value. Each constructor records in UpdateFlag
 * which of these it was given, and fills the other points with SurveyPoint(-1, -1, -1)
 * placeholders. The getters read UpdateFlag to hide what is not flagged: WorldCoordinates and
 * SurveyPoint return null, and SurveyLTIndexPoint throws. The setters store values without
 * checking the flag, so changing UpdateFlag after construction changes which of the stored values
 * are exposed.
 */
using System;
using System.IO;
using Callemex.Geometry;

namespace Callemex.Entities.Files
{
    /// <summary>
    /// A vertex contained in a fault polygon.
    /// </summary>
    public class Vertex
    {
        /// <summary>
        /// The values are fixed at 0 to 6. OnlyXYAvailable is 0, so it is UpdateFlag's value until
        /// a constructor assigns one. None of the constructors here sets AllAvailable.
        /// </summary>
        internal enum NeedUpdateFlag
        {
            OnlyXYAvailable = 0,
            LineTraceSurveyIdAvailable = 1,
            LineTraceIndexSurveyIdAvailable = 2,
            XYSurveyIdAvailable = 3,
            XYLineTraceSurveyIdAvailable = 4,
            XYLineTraceIndexSurveyIdAvailable = 5,
            AllAvailable=6
        }

        private Point2D? _worldCoordinates;
        private SurveyPoint _surveyPoint;
        private SurveyPoint _surveyLTIndexPoint;
        /// <summary>
        /// Stays -1 when a constructor gets a null point or takes no survey id.
        /// </summary>
        private int _surveyId = -1;
        private double _zValue = double.NaN;

        internal int SurveyId
        {
            get
            {
                return _surveyId;
            }
            set
            {
                _surveyId = value;
            }
        }

        public Point2D? WorldCoordinates
        {
            get
            {
                // Flags 1 and 2 hide the coordinates. The constructors that set those flags never
                // assign _worldCoordinates anyway.
                if (UpdateFlag == NeedUpdateFlag.LineTraceSurveyIdAvailable ||
                    UpdateFlag == NeedUpdateFlag.LineTraceIndexSurveyIdAvailable)
                {
                    return null;
                }
                else
                {
                    return _worldCoordinates;
                }
            }
            set
            {
                _worldCoordinates = value;
            }
        }

        public SurveyPoint SurveyPoint
        {
            get
            {
                // Only LineTraceSurveyIdAvailable, XYLineTraceSurveyIdAvailable and AllAvailable
                // expose the stored point. The other four flags return null, even though their
                // constructors stored a placeholder.
                if (UpdateFlag == NeedUpdateFlag.XYSurveyIdAvailable ||
                    UpdateFlag == NeedUpdateFlag.LineTraceIndexSurveyIdAvailable ||
                    UpdateFlag == NeedUpdateFlag.XYLineTraceIndexSurveyIdAvailable ||
                    UpdateFlag == NeedUpdateFlag.OnlyXYAvailable)
                {
                    return null;
                }
                else
                {
                    return _surveyPoint;
                }
            }
            set
            {
                _surveyPoint = value;
            }
        }

        /// <exception cref="InvalidDataException">Thrown when no line/trace index data is available.</exception>
        internal SurveyPoint SurveyLTIndexPoint
        {
            get
            {
                // Readable only under LineTraceIndexSurveyIdAvailable,
                // XYLineTraceIndexSurveyIdAvailable and AllAvailable. For example, a vertex built
                // from XY and Z alone throws here.
                if (!(UpdateFlag == NeedUpdateFlag.AllAvailable
                    || UpdateFlag == NeedUpdateFlag.LineTraceIndexSurveyIdAvailable
                    || UpdateFlag == NeedUpdateFlag.XYLineTraceIndexSurveyIdAvailable))
                {
                    throw new InvalidDataException(Properties.Resources.InvalidDataExceptionMessage);
                }
                return _surveyLTIndexPoint;
            }
            set
            {
                _surveyLTIndexPoint = value;
            }
        }

        public double ZValue
        {
            get
            {
                return _zValue;
            }
            set
            {
                // Values recognised as the Callemex null marker are stored as NaN, so readers see
                // NaN as the one "no value" form.
                _zValue = Converter.IsCallemexNull(value) ? double.NaN : value;
            }
        }
     
        internal NeedUpdateFlag UpdateFlag { get; set; }

        /// <summary>
        /// Creates a vertex with world coordinates : X = Inline and Y = Crossline 
        /// </summary>
        public Vertex(Point2D worldCoordinates, SurveyPoint surveyPoint, double zValue)
        {
            // None of the setters below reads the flag, so the order of assignments in a
            // constructor does not change what is stored.
            UpdateFlag = NeedUpdateFlag.XYLineTraceSurveyIdAvailable;
            WorldCoordinates =  worldCoordinates;
            SurveyPoint = surveyPoint;
            SurveyLTIndexPoint = new SurveyPoint(-1, -1, -1);
            // A null point is still stored, and SurveyId then keeps its default of -1.
            if (surveyPoint != null)
            {
                SurveyId = surveyPoint.SurveyId;
            }
            ZValue = zValue;
        }
        
        /// <summary>
        /// The index point goes into SurveyLTIndexPoint, not SurveyPoint. SurveyPoint gets a
        /// placeholder, which its getter reports as null under this flag.
        /// </summary>
        internal Vertex(Point2D worldCoordinates, double zValue, SurveyPoint surveyIndexPoint)
        {
            UpdateFlag = NeedUpdateFlag.XYLineTraceIndexSurveyIdAvailable;
            WorldCoordinates = worldCoordinates;
            SurveyPoint = new SurveyPoint(-1, -1, -1);
            SurveyLTIndexPoint = surveyIndexPoint;
            if (surveyIndexPoint != null)
            {
                SurveyId = surveyIndexPoint.SurveyId;
            }
            ZValue = zValue;
        }

        public Vertex(Point2D worldCoordinates, double zValue)
        {
            UpdateFlag = NeedUpdateFlag.OnlyXYAvailable;
            WorldCoordinates = worldCoordinates;
            SurveyPoint = new SurveyPoint(-1, -1, -1);
            SurveyLTIndexPoint = new SurveyPoint(-1, -1, -1);
            ZValue = zValue;
        }

        /// <summary>
        /// The survey id is kept twice: inside the new SurveyPoint and in SurveyId.
        /// </summary>
        public Vertex(float line, float trace, int surveyId, double zValue)
        {
            this.UpdateFlag = NeedUpdateFlag.LineTraceSurveyIdAvailable;
            SurveyPoint = new SurveyPoint(line, trace, surveyId);
            SurveyLTIndexPoint = new SurveyPoint(-1, -1, -1);
            SurveyId = surveyId;
            ZValue = zValue;
        }

        /// <summary>
        /// Has a survey id but no line/trace point, so SurveyPoint reads null while SurveyId holds
        /// the supplied value.
        /// </summary>
        public Vertex(Point2D worldCoordinates, int surveyId, double zValue)
        {
            this.UpdateFlag = NeedUpdateFlag.XYSurveyIdAvailable;
            WorldCoordinates = worldCoordinates;
            SurveyPoint = new SurveyPoint(-1, -1, -1);
            SurveyLTIndexPoint = new SurveyPoint(-1, -1, -1);
            SurveyId = surveyId;
            ZValue = zValue;
        }

        public Vertex(SurveyPoint surveyPoint, double zValue)
        {
            UpdateFlag = NeedUpdateFlag.LineTraceSurveyIdAvailable;
            SurveyPoint = surveyPoint;
            SurveyLTIndexPoint = new SurveyPoint(-1, -1, -1);
            if (surveyPoint != null)
            {
                 SurveyId = surveyPoint.SurveyId;
            }
            ZValue = zValue;
        }

        /// <summary>
        /// Has no world coordinates: WorldCoordinates and SurveyPoint both read null, and only the
        /// index point, the survey id and Z are readable.
        /// </summary>
        internal Vertex(double zValue, SurveyPoint surveyIndexPoint)
        {
            UpdateFlag = NeedUpdateFlag.LineTraceIndexSurveyIdAvailable;
            SurveyPoint = new SurveyPoint(-1, -1, -1);
            SurveyLTIndexPoint = surveyIndexPoint;
            if (surveyIndexPoint != null)
            {
                SurveyId = surveyIndexPoint.SurveyId;
            }
            ZValue = zValue;
        }
    }
}
