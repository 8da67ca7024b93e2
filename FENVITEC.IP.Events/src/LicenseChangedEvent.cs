/*
 * Queued event for license changes; the payload constructor checks the assembly that defines the
 * license's runtime type before storing the license.
 */
using System;
using System.Reflection;
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Events
{
    public class LicenseChangedEvent : QueuedEvent<LicenseEventArgs>
    {
        /// <summary>
        /// Passes straight through to the base Publish.
        /// </summary>
        public override void Publish(LicenseEventArgs payload, bool jumpQueue)
        {
            base.Publish(payload, jumpQueue);
        }
    }

    public class LicenseEventArgs
    {
        public LicenseEventArgs(ILicense license)
        {
            var assembly = Assembly.GetAssembly(license.GetType());
            var assemblyFullName = assembly.FullName;
            var assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
            // The expected name is built from this assembly's own version, so both versions must
            // match; any mismatch exits the process before License is set.
            if (assemblyFullName != "FENVITEC.IP.InternalServices, Version=" + assemblyVersion + ", Culture=neutral, PublicKeyToken=35acdb8460030dc2")
            {
                Environment.Exit(92715);
            }
            License = license;
        }

        public ILicense License { get; private set; }
    }
}
