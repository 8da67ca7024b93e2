/*
 * An assembly-level attribute, allowed once and not inherited, that stores the framework version
 * string given to its constructor and returns it unchanged from APINETVersion.
 */
using System;

namespace IxteVio
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class NETFrameworkVersionAttribute : Attribute
    {
        private String m_netFrameworkVersion;

        public NETFrameworkVersionAttribute(String netFrameworkVersion)
        {
            this.m_netFrameworkVersion = netFrameworkVersion;
        }

        public String APINETVersion
        {
            get
            {
                return this.m_netFrameworkVersion;
            }
        }
    }
}
