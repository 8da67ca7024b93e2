/*
 * Holds expression trees, built once in the static constructor, that select a well id from each
 * well-related entity for use in LINQ queries. Well uses its own Id and Borehole its WellId, while
 * the pick, survey, time-depth, log and plan types reach the well through their Borehole
 * navigation property.
 */
using System;
using System.Linq.Expressions;
using GARRALIN.Kingdom.POCO;

namespace Callemex
{
    internal static class QueryByWellIdExpressions
    {
        public static readonly Expression<Func<Well, int>> WellExpression;

        public static readonly Expression<Func<Borehole, int>> BoreholeExpression;

        public static readonly Expression<Func<FormationTopPick, int>> FormationTopPickExpression;

        public static readonly Expression<Func<DeviationSurvey, int>> DeviationSurveyExpression;

        public static readonly Expression<Func<TimeDepthData, int>> TimeDepthDataExpression;

        public static readonly Expression<Func<LogData, int>> LogDataExpression;

        public static readonly Expression<Func<WellPlan, int>> WellPlanExpression;

        static QueryByWellIdExpressions()
        {
            WellExpression = (w => w.Id);

            BoreholeExpression = (b => b.WellId);

            // Goes through Borehole, so the query provider must translate that navigation;
            // compiled and run in memory, an entity whose Borehole is null throws
            // NullReferenceException.
            FormationTopPickExpression = (b => b.Borehole.WellId);

            DeviationSurveyExpression = (b => b.Borehole.WellId);

            TimeDepthDataExpression = (b => b.Borehole.WellId);

            LogDataExpression = (b => b.Borehole.WellId);

            WellPlanExpression = (b => b.Borehole.WellId);
        }
    }
}
