/*
 * Declares IApplicationUsageLogging, which both package updaters and RemotePackageProvider take.
 */
namespace Galmeria.Phoenix.ApplicationService.UsageLoggingService
{
    public interface IApplicationUsageLogging
    {
    }
}
