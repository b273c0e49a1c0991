/*
 * Defines IQueryConstantsModel and its service, which stores the backend reader and updater, two
 * cache settings, the variability model and logging. Because it takes IQueryVariabilityModel,
 * resolving it needs a variability model too.
 */
using Galmeria.Phoenix.ApplicationService.LoggingService;
using Galmeria.Phoenix.Configuration.Backend;
using Galmeria.Phoenix.Configuration.VariabilityModel;

namespace Galmeria.Phoenix.Configuration.ConstantsModel
{
    public interface IQueryConstantsModel
    {
    }

    public sealed class ConstantsModelService : IQueryConstantsModel
    {
        private readonly IConfigurationBackendReaderService configurationBackendReaderService;
        private readonly IConfigurationBackendUpdaterService configurationBackendUpdaterService;
        /// <summary>
        /// Both cache settings arrive as unparsed strings. As two string parameters they can be
        /// told apart only by key; the tests supply "5" and "7" under NumberOfCachedModels and
        /// NumberOfCachedHardwarePlatforms.
        /// </summary>
        private readonly string numberOfCachedModels;
        private readonly string numberOfCachedHardwarePlatforms;
        private readonly IQueryVariabilityModel queryVariabilityModel;
        private readonly ILogging logging;

        public ConstantsModelService(IConfigurationBackendReaderService configurationBackendReaderService, IConfigurationBackendUpdaterService configurationBackendUpdaterService, string numberOfCachedModels, string numberOfCachedHardwarePlatforms, IQueryVariabilityModel queryVariabilityModel, ILogging logging)
        {
            this.configurationBackendReaderService = configurationBackendReaderService;
            this.configurationBackendUpdaterService = configurationBackendUpdaterService;
            this.numberOfCachedModels = numberOfCachedModels;
            this.numberOfCachedHardwarePlatforms = numberOfCachedHardwarePlatforms;
            this.queryVariabilityModel = queryVariabilityModel;
            this.logging = logging;
        }
    }
}
