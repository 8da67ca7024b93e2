/*
 * Each value comes from nameof, so it equals its own member name; for example, Shutdown is the
 * string "Shutdown". Renaming a member changes its string value too.
 */
namespace Callemex.ServiceModel.Contracts.Service;

public static class ServiceName
{
    public const string Shutdown = nameof(Shutdown);
    public const string ApplicationLauncher = nameof(ApplicationLauncher);
    public const string MessagingService = nameof(MessagingService);
    public const string TksDataAccessService = nameof(TksDataAccessService);
    public const string ProjectionService = nameof(ProjectionService);
    public const string WebMapImageService = nameof(WebMapImageService);
}
