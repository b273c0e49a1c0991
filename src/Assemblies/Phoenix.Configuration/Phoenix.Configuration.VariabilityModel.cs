/*
 * Defines the variability model query and its service. The service stores the backend reader and
 * updater, a cache setting string, this namespace's service configuration provider and logging.
 * ConstantsModelService depends on it.
 */
using Galmeria.Phoenix.ApplicationService.LoggingService;
using Galmeria.Phoenix.Configuration.Backend;

namespace Galmeria.Phoenix.Configuration.VariabilityModel
{
    public interface IQueryVariabilityModel
    {
    }

    /// <summary>
    /// Because it is declared here, it hides Backend's interface of the same name within this
    /// namespace; VariabilityModelService takes this one.
    /// </summary>
    public interface IServiceConfigurationProvider
    {
    }

    public sealed class VariabilityModelService : IQueryVariabilityModel
    {
        private readonly IConfigurationBackendReaderService configurationBackendReaderService;
        private readonly IConfigurationBackendUpdaterService configurationBackendUpdaterService;
        private readonly string numberOfCachedModels;
        private readonly IServiceConfigurationProvider serviceConfigurationProvider;
        private readonly ILogging logging;

        public VariabilityModelService(IConfigurationBackendReaderService configurationBackendReaderService, IConfigurationBackendUpdaterService configurationBackendUpdaterService, string numberOfCachedModels, IServiceConfigurationProvider serviceConfigurationProvider, ILogging logging)
        {
            this.configurationBackendReaderService = configurationBackendReaderService;
            this.configurationBackendUpdaterService = configurationBackendUpdaterService;
            this.numberOfCachedModels = numberOfCachedModels;
            this.serviceConfigurationProvider = serviceConfigurationProvider;
            this.logging = logging;
        }
    }
}
