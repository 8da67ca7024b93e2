/*
 * Builds named-pipe addresses on localhost for notification endpoints. Each address carries the
 * assembly version digits, so builds with different versions get different pipe names.
 */
namespace Callemex
{
    public static class NotificationServices
    {
        public static readonly string VersionedPartOfBaseAddress = @"TKSNotifications" + VersionInfo.GetAssemblyVersion();
		public static readonly string BaseAddress = @"net.pipe://localhost/" + VersionedPartOfBaseAddress + @"/";
        public static readonly string DirectConnectJobNotificationFullAddress = BaseAddress + @"DirectConnect/Jobs";
        public static readonly string DirectConnectJobPublicationFullAddress = BaseAddress + @"DirectConnect/Jobs/Publish";
        public static readonly string DirectConnectProjectQueueFullAddress = BaseAddress + @"DirectConnect/ProjectQueue";

        public static readonly string DirectConnectJobNotification  = VersionedPartOfBaseAddress + @"/DirectConnect/Jobs";
		public static readonly string DirectConnectJobPublication = VersionedPartOfBaseAddress + @"/DirectConnect/Jobs/Publish";
		public static readonly string DirectConnectProjectQueue = VersionedPartOfBaseAddress + @"/DirectConnect/ProjectQueue";
	}
}
