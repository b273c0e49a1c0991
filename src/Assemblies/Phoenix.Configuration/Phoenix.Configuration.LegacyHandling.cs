/*
 * Defines ILegacyHandling and its service, which needs only the backend reader and logging and,
 * unlike most services here, no backend updater.
 */
using Galmeria.Phoenix.ApplicationService.LoggingService;
using Galmeria.Phoenix.Configuration.Backend;

namespace Galmeria.Phoenix.Configuration.LegacyHandling
{
    public interface ILegacyHandling
    {
    }

    public sealed class LegacyHandlingService : ILegacyHandling
    {
        private readonly IConfigurationBackendReaderService configurationBackendReaderService;
        private readonly ILogging logging;

        public LegacyHandlingService(IConfigurationBackendReaderService configurationBackendReaderService, ILogging logging)
        {
            this.configurationBackendReaderService = configurationBackendReaderService;
            this.logging = logging;
        }
    }
}
