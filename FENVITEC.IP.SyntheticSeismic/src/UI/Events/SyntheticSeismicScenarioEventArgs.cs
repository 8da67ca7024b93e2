/*
 * Carries the synthetic seismogram scenario parameters that an event refers to; the property has a
 * public setter.
 */
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using System;

namespace FENVITEC.IP.SyntheticSeismic.UI.Events
{
    public class SyntheticSeismicScenarioEventArgs : EventArgs
    {
        public SyntheticSeismicScenarioEventArgs(SyntheticSeismogramScenarioParameters scenario)
        {
            Scenario = scenario;
        }

        public SyntheticSeismogramScenarioParameters Scenario { get; set; }
    }
}
