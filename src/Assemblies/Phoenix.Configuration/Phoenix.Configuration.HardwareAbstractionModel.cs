/*
 * Builds the hardware abstraction model service from one DocumentRetrieval and three resolvers,
 * each of which also reads through a DocumentRetrieval. This DocumentRetrieval is its own class,
 * distinct from the one in HipcModel: it takes an IAppSettingsProvider where that one takes a
 * service configuration provider. All constructors only store their arguments.
 */
using Galmeria.Phoenix.ApplicationService.LoggingService;
using Galmeria.Phoenix.Configuration.Backend;

namespace Galmeria.Phoenix.Configuration.HardwareAbstractionModel
{
    public interface IAppSettingsProvider
    {
    }

    public interface IQueryHardwareAbstractionModel
    {
    }

    public sealed class DocumentRetrieval
    {
        private readonly IConfigurationBackendReaderService configurationBackendReaderService;
        private readonly IConfigurationBackendUpdaterService configurationBackendUpdaterService;
        /// <summary>
        /// The cache setting is kept as an unparsed string, as in ConstantsModelService and
        /// VariabilityModelService.
        /// </summary>
        private readonly string numberOfCachedModels;
        private readonly ILogging logging;
        private readonly IAppSettingsProvider appSettingsProvider;

        public DocumentRetrieval(IConfigurationBackendReaderService configurationBackendReaderService, IConfigurationBackendUpdaterService configurationBackendUpdaterService, string numberOfCachedModels, ILogging logging, IAppSettingsProvider appSettingsProvider)
        {
            this.configurationBackendReaderService = configurationBackendReaderService;
            this.configurationBackendUpdaterService = configurationBackendUpdaterService;
            this.numberOfCachedModels = numberOfCachedModels;
            this.logging = logging;
            this.appSettingsProvider = appSettingsProvider;
        }
    }

    /// <summary>
    /// The tests expect two resolutions of IQueryHardwareAbstractionModel to give different
    /// instances, so state kept in one instance is not seen by the next.
    /// </summary>
    public sealed class HardwareAbstractionModelService : IQueryHardwareAbstractionModel
    {
        /// <summary>
        /// Whether this is the same DocumentRetrieval the resolvers hold depends on how the
        /// container reuses it, not on this class.
        /// </summary>
        private readonly DocumentRetrieval documentRetrieval;
        private readonly ILogging logging;
        private readonly HipcResolver hipcResolver;
        private readonly HiidResolver hiidResolver;
        private readonly UtlServiceContractsResolver utlServiceContractsResolver;

        public HardwareAbstractionModelService(DocumentRetrieval documentRetrieval, ILogging logging, HipcResolver hipcResolver, HiidResolver hiidResolver, UtlServiceContractsResolver utlServiceContractsResolver)
        {
            this.documentRetrieval = documentRetrieval;
            this.logging = logging;
            this.hipcResolver = hipcResolver;
            this.hiidResolver = hiidResolver;
            this.utlServiceContractsResolver = utlServiceContractsResolver;
        }
    }

    public sealed class HiidResolver
    {
        private readonly DocumentRetrieval documentRetrieval;

        public HiidResolver(DocumentRetrieval documentRetrieval)
        {
            this.documentRetrieval = documentRetrieval;
        }
    }

    /// <summary>
    /// Of the three resolvers, only this one also takes logging.
    /// </summary>
    public sealed class HipcResolver
    {
        private readonly DocumentRetrieval documentRetrieval;
        private readonly ILogging logging;

        public HipcResolver(DocumentRetrieval documentRetrieval, ILogging logging)
        {
            this.documentRetrieval = documentRetrieval;
            this.logging = logging;
        }
    }

    public sealed class UtlServiceContractsResolver
    {
        private readonly DocumentRetrieval documentRetrieval;

        public UtlServiceContractsResolver(DocumentRetrieval documentRetrieval)
        {
            this.documentRetrieval = documentRetrieval;
        }
    }
}
