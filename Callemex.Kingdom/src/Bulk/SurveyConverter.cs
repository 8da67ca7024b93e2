/*
 * Answers survey geometry questions for bulk work by reading the wrapped context's survey sets. It
 * looks up the survey's type, then reads line or trace extents from the matching 2D line or 3D
 * survey set by the same id. Only the count methods and IsSurvey3D are implemented, and the index
 * conversions throw NotSupportedException.
 */
using System;
using Callemex.Entities.Data;
using System.Linq;
using Callemex.Entities.Files;

namespace Callemex.Bulk
{
    internal class SurveyConverter : ISurveyConverter
    {
        private KingdomContextWrapped _kingdom;

        internal SurveyConverter(KingdomContextWrapped kingdom)
        {
            _kingdom = kingdom;
        }

        public int GetLineCount(int surveyId)
        {
            var survey = _kingdom.PocoContext.SurveySet.FirstOrDefault(x => x.Id == surveyId);
            if (survey != null && survey.Type == 2)
            {
                return 1;
            }
            else if (survey != null && survey.Type == 3)
            {
                var survey3D = _kingdom.PocoContext.SeismicSurvey3DSet.FirstOrDefault(x => x.Id == surveyId);
                if (survey3D != null)
                {
                    // Extents are inclusive, so line extents 100 and 250 give 151 lines. A type 2
                    // survey counts as one line, and an unknown id or type gives 0.
                    return (int)(survey3D.LineExtent2 - survey3D.LineExtent1) + 1;
                }
            }
            return 0;
        }

        public int GetLineIndex(int line, int surveyId)
        {
            throw new NotSupportedException();
        }

        public int GetTraceCount(int surveyId)
        {
            var survey = _kingdom.PocoContext.SurveySet.FirstOrDefault(x => x.Id == surveyId);
            if (survey != null && survey.Type == 2)
            {
                var survey2D = _kingdom.PocoContext.SeismicLine2DSet.FirstOrDefault(x => x.Id == surveyId);
                if (survey2D != null)
                {
                    // A missing trace count on the 2D line is reported as 0.
                    return survey2D.TraceCount ?? 0;
                }
            }
            else if (survey != null && survey.Type == 3)
            {
                var survey3D = _kingdom.PocoContext.SeismicSurvey3DSet.FirstOrDefault(x => x.Id == surveyId);
                if (survey3D != null)
                {
                    return (int)(survey3D.TraceExtent2 - survey3D.TraceExtent1) + 1;
                }
            }
            return 0;
        }

        public int GetTraceIndex(int trace, int surveyId)
        {
            throw new NotSupportedException();
        }

        public SurveyPoint IndexesToValues(SurveyPoint surveyPoint)
        {
            throw new NotSupportedException();
        }

        public bool IsSurvey3D(int surveyId)
        {
            var survey = _kingdom.PocoContext.SurveySet.FirstOrDefault(x => x.Id == surveyId);
            // Any survey that is not found, or has a type other than 2, is reported as 3D.
            if (survey != null && (survey.Type == 2))
            {
                return false;
            }
            return true;
        }
    }
}
