/*
 * Builds localhost named-pipe addresses for the scheduling service, versioned the same way as the
 * notification addresses.
 */
namespace Callemex
{
    public static class SchedulingServices
    {
        public static readonly string VersionedPartOfBaseAddress = @"KingdomSchedulingServices" + VersionInfo.GetAssemblyVersion();
		public static readonly string BaseAddress = @"net.pipe://localhost/" + VersionedPartOfBaseAddress + @"/";
        public static readonly string DirectConnectFullAddress = BaseAddress + @"DirectConnect";

		/// <summary>
		/// This is the full address without its scheme and host.
		/// </summary>
		public static readonly string DirectConnect = VersionedPartOfBaseAddress + @"/DirectConnect";
	}
}
