/*
 * Keeps one discrete-depth analysis per zone set and depth, creating each on first request and
 * reusing it afterwards. The constructor subscribes to parameter-set recalculation events. When
 * such an event names a zone set, that zone set's whole cache is dropped, so the next request
 * builds fresh analyses.
 */
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using PRIRORA.Common.Geomechanics.Data;
using PRIRORA.Common.EventAggregation;
using System;

namespace FENVITEC.IP.Geomechanics.Service
{
	public sealed class DiscreteDepthAnalysisStore : IDiscreteDepthAnalysisStore
	{
		/// <summary>
		/// Depths are matched by exact double equality, so 1000.0 and 1000.0001 get separate
		/// analyses.
		/// </summary>
		private Dictionary<IZoneSet, Dictionary<double, IDiscreteDepthAnalysis>> data = new Dictionary<IZoneSet, Dictionary<double, IDiscreteDepthAnalysis>>();

		/// <summary>
		/// The program makes its services through their parameterless constructors; this one takes
		/// the application's service container.
		/// </summary>
		public DiscreteDepthAnalysisStore() : this(ServiceContainer.Instance)
		{
		}

		public DiscreteDepthAnalysisStore(IServiceContainer serviceContainer)
		{
			// Subscribing here makes every store clear its cache on recalculation from
			// construction onward.
			serviceContainer.GetService<IEventAggregator>().GetEvent<ParameterSetRecalculatedEvent>().Subscribe(this.OnParameterSetRecalculated);
		}

		public IDiscreteDepthAnalysis GetDiscreteDepthResult(IZoneSet interp, double depthValue, DiscreteDepthResultType resultType)
		{
			if (!this.data.ContainsKey(interp))
			{
				this.data.Add(interp, new Dictionary<double, IDiscreteDepthAnalysis>());
			}
			Dictionary<double, IDiscreteDepthAnalysis> dictionary = this.data[interp];
			if (!dictionary.ContainsKey(depthValue))
			{
                dictionary.Add(depthValue, new DiscreteDepthAnalysis(interp, depthValue));
			}
			IDiscreteDepthAnalysis discreteDepthAnalysis = dictionary[depthValue];
			// This runs for new and cached analyses alike, so a later call with another result
			// type asks the existing instance for that type too.
			discreteDepthAnalysis.RequestResultType(resultType);
			return discreteDepthAnalysis;
		}

		/// <summary>
		/// Wraps ResetInterpData as the Action handed to Subscribe.
		/// </summary>
		private Action<InterpEventArgs> OnParameterSetRecalculated
		{
			get
			{
				return delegate(InterpEventArgs args)
				{
					this.ResetInterpData(args);
				};
			}
		}

		private void ResetInterpData(InterpEventArgs args)
		{
			IZoneSet interp = args.Interp;
			// A zone set that was never requested has nothing to drop, so the event is ignored.
			if (this.data.ContainsKey(interp))
			{
				this.data.Remove(interp);
			}
		}
	}
}
