using System;

namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Forward declarations for settings models for the Synthetic Seismogram and Generate Time Curves forms, so they can be stored in the same element.
    /// </summary>
    /// <remarks>
    /// The fields here must be synchronized with the UI form elements defined for both forms.
    /// </remarks>
    public interface IFormSettings
    {
        /// <summary>
        /// Name, User and DateLastUpdated are shared by both form models, so saved entries can be
        /// listed the same way.
        /// </summary>
        string Name
        {
            get;
            set;
        }

        string User
        {
            get;
            set;
        }

        DateTime DateLastUpdated
        {
            get;
            set;
        }
    }
}
