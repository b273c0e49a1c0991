/*
 * Provides the Windows portfolio configuration service, which stores the configuration input
 * provider, the installed market, the backend reader and updater, and logging.
 */
using Galmeria.Phoenix.ApplicationService.LoggingService;
using Galmeria.Phoenix.Configuration.Backend;

namespace Galmeria.Phoenix.Configuration.PortfolioConfiguration.Windows
{
    public sealed class PortfolioConfigurationService : IPortfolioConfigurationService
    {
        private readonly IConfigurationInputProvider configurationInputProvider;
        /// <summary>
        /// A plain string, so a container must supply it by key. The tests offer "DE" under
        /// InstalledMarket, and among the roots they resolve only HipcModelService takes the
        /// portfolio service that consumes it.
        /// </summary>
        private readonly string installedMarket;
        private readonly IConfigurationBackendReaderService configurationBackendReaderService;
        private readonly IConfigurationBackendUpdaterService configurationBackendUpdaterService;
        private readonly ILogging logging;

        public PortfolioConfigurationService(IConfigurationInputProvider configurationInputProvider, string installedMarket, IConfigurationBackendReaderService configurationBackendReaderService, IConfigurationBackendUpdaterService configurationBackendUpdaterService, ILogging logging)
        {
            this.configurationInputProvider = configurationInputProvider;
            this.installedMarket = installedMarket;
            this.configurationBackendReaderService = configurationBackendReaderService;
            this.configurationBackendUpdaterService = configurationBackendUpdaterService;
            this.logging = logging;
        }
    }
}
