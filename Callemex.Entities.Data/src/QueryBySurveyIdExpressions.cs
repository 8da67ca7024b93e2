/*
 * Holds expression trees, built once in the static constructor, that select the integer key of
 * each seismic entity type for use in LINQ queries: SeismicLine2D and SeismicSurvey3D select their
 * own Id, SeismicData2D its SurveyId.
 */
using System;
using System.Linq.Expressions;
using GARRALIN.Kingdom.POCO;

namespace Callemex
{
    internal class QueryBySurveyIdExpressions
    {
        public static readonly Expression<Func<SeismicLine2D, int>> SeismicLine2DExpression;

        public static readonly Expression<Func<SeismicData2D, int>> SeismicData2DExpression;

        public static readonly Expression<Func<SeismicSurvey3D, int>> SeismicSurvey3DExpression;

        static QueryBySurveyIdExpressions()
        {
            SeismicLine2DExpression = (b => b.Id);

            SeismicData2DExpression = (b => b.SurveyId);

            SeismicSurvey3DExpression = (b => b.Id);
        }
    }
}
