/*
 * Matches boreholes by whether their UWI is in the set of wells with frac data. That set comes
 * from publishing request objects on the Prism event aggregator and reading back what subscribers
 * fill in. BuildExpressionString asks for a callback service, polls until the service reports
 * ready, and collects its UWIs. It then loads every borehole's Id and Uwi from the project and
 * turns the selected Ids into a predicate through ExpressionHelper.BuildExpressionByIds.
 */
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Infrastructure.Services.Events;
using Microsoft.Practices.Prism.Events;
using System;
using System.Threading;


namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class FracDataBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Polling waits 500 ms between tries, for at most MaxTrialCount tries, so one build can
        /// block its thread for about ten seconds.
        /// </summary>
        private const int SleepInterval = 500;
        private const double MaxTrialCount = 20;

        private readonly IEventAggregator _eventAggregator;

        public FracDataBuilderBehavior(IEventAggregator eventAggregator)
        {
            if (eventAggregator == null)
            {
                throw new ArgumentNullException("eventAggregator");
            }

            _eventAggregator = eventAggregator;
        }

        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator,
            params object[] values)
        {
            var uwiListWithFrac = new HashSet<string>();

            var fracQueryRequest = new FracServiceRequest();
            // The request's fields are read right after Publish, so the code relies on subscribers
            // filling in FracExplorerCallbackService during the publish call. If none does, the
            // UWI set stays empty.
            _eventAggregator.GetEvent<CompositePresentationEvent<FracServiceRequest>>().Publish(fracQueryRequest);

            var sleepCounter = 0;
            if (fracQueryRequest.FracExplorerCallbackService != null)
            {
                var fracReadyRequest = new FracIsReadyRequest();
                _eventAggregator.GetEvent<CompositePresentationEvent<FracIsReadyRequest>>().Publish(fracReadyRequest);
                while (!fracReadyRequest.IsReady && sleepCounter < MaxTrialCount)
                {
                    Thread.Sleep(SleepInterval);
                    sleepCounter++;
                    // A fresh FracIsReadyRequest is published on each try, so IsReady reflects
                    // only the latest answer.
                    fracReadyRequest = new FracIsReadyRequest();
                    _eventAggregator.GetEvent<CompositePresentationEvent<FracIsReadyRequest>>()
                        .Publish(fracReadyRequest);
                }

                if (fracReadyRequest.IsReady)
                {
                        var uwisWithFrac = fracQueryRequest.FracExplorerCallbackService.GetBoreholeUwisWithFrac();
                     uwiListWithFrac = new HashSet<string>(uwisWithFrac);
                }
            }
            using (var kingdom = category.ItemsSource.GetProject().GetKingdom())
            {
                var idList =
                    kingdom.Get<Callemex.Entities.Borehole, BoreholeDto>(
                        new Callemex.Entities.Borehole(), b => new BoreholeDto {Id = b.Id, Uwi = b.Uwi})
                        .Where(d => Equals(@operator, Operator.IsTrue) ? uwiListWithFrac.Contains(d.Uwi) : !uwiListWithFrac.Contains(d.Uwi))
                        .Select(d => d.Id);
                if (idList == null || !idList.Any())
                {
                    // With no Ids the query gets the literal predicate "false", so it matches
                    // nothing instead of building from an empty Id list.
                    return new List<string> { "false" };
                }

                return ExpressionHelper.BuildExpressionByIds(category.Operand, idList);
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator,
            List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(
            Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Projection target for the Get call, carrying just Id and Uwi.
        /// </summary>
        private class BoreholeDto
        {
            public int Id { get; set; }
            public string Uwi { get; set; }
        }
    }
}
