/*
 * Pairs a well identifier with its shown name; ToString returns that name, so a list that shows
 * the option object itself displays the name.
 */
using static AppConstants.Well;

namespace FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions.ViewModel
{
    /// <summary>One choice of primary well identifier, as the drop-downs list it.</summary>
    public class PrimaryWellIdentifierOption
    {
        public PrimaryWellIdentifierOption(WellIdentifier id, string displayName)
        {
            Id = id;
            DisplayName = displayName;
        }

        /// <summary>
        /// Set only in the constructor, so an option keeps its identifier once listed.
        /// </summary>
        public WellIdentifier Id { get; private set; }

        public string DisplayName { get; private set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
