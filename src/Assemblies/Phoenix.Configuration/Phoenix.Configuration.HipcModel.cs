/*
 * Assembles the Hipc model from small parts that all read documents through this namespace's
 * DocumentRetrieval: branding restrictions, development models, a hardware platform resolver, and
 * conversions in both directions between Hiid and Hipc. HipcModelService combines all of them with
 * portfolio configuration, while PhoenixAccessSupport and MaturityToggleService each use a subset.
 * Every constructor only stores its arguments, so the order of work is set by how the container
 * builds this graph, leaves first.
 */
using Galmeria.Phoenix.ApplicationService.LoggingService;
using Galmeria.Phoenix.Configuration.Backend;
using Galmeria.Phoenix.Configuration.PortfolioConfiguration;

namespace Galmeria.Phoenix.Configuration.HipcModel
{
    public interface IPhoenixAccessSupport
    {
    }

    public interface IQueryHipcModel
    {
    }

    public interface IQueryMaturityToggles
    {
    }

    /// <summary>
    /// Because it is declared here, this interface hides Backend's interface of the same name
    /// within this namespace, even though Backend is imported. DocumentRetrieval, DevelopmentModels
    /// and MaturityToggleService take this one.
    /// </summary>
    public interface IServiceConfigurationProvider
    {
    }

    public sealed class BrandingRestrictions
    {
        private readonly DocumentRetrieval documentRetrieval;
        private readonly ILogging logging;

        public BrandingRestrictions(DocumentRetrieval documentRetrieval, ILogging logging)
        {
            this.documentRetrieval = documentRetrieval;
            this.logging = logging;
        }
    }

    /// <summary>
    /// Takes the service configuration provider as well as documents; HiidToHipcConversion and
    /// HipcModelService both depend on it.
    /// </summary>
    public sealed class DevelopmentModels
    {
        private readonly DocumentRetrieval documentRetrieval;
        private readonly IServiceConfigurationProvider serviceConfigurationProvider;

        public DevelopmentModels(DocumentRetrieval documentRetrieval, IServiceConfigurationProvider serviceConfigurationProvider)
        {
            this.documentRetrieval = documentRetrieval;
            this.serviceConfigurationProvider = serviceConfigurationProvider;
        }
    }

    /// <summary>
    /// Shares its name and nearly its constructor with HardwareAbstractionModel's class, but is a
    /// separate type. Its last parameter is this namespace's IServiceConfigurationProvider rather
    /// than IAppSettingsProvider, so neither class can stand in for the other.
    /// </summary>
    public sealed class DocumentRetrieval
    {
        private readonly IConfigurationBackendReaderService configurationBackendReaderService;
        private readonly IConfigurationBackendUpdaterService configurationBackendUpdaterService;
        private readonly string numberOfCachedModels;
        private readonly ILogging logging;
        private readonly IServiceConfigurationProvider serviceConfigurationProvider;

        public DocumentRetrieval(IConfigurationBackendReaderService configurationBackendReaderService, IConfigurationBackendUpdaterService configurationBackendUpdaterService, string numberOfCachedModels, ILogging logging, IServiceConfigurationProvider serviceConfigurationProvider)
        {
            this.configurationBackendReaderService = configurationBackendReaderService;
            this.configurationBackendUpdaterService = configurationBackendUpdaterService;
            this.numberOfCachedModels = numberOfCachedModels;
            this.logging = logging;
            this.serviceConfigurationProvider = serviceConfigurationProvider;
        }
    }

    /// <summary>
    /// Used by HiidToHipcConversion, HipcModelService and PhoenixAccessSupport.
    /// </summary>
    public sealed class HardwarePlatformResolver
    {
        private readonly DocumentRetrieval documentRetrieval;
        private readonly ILogging logging;

        public HardwarePlatformResolver(DocumentRetrieval documentRetrieval, ILogging logging)
        {
            this.documentRetrieval = documentRetrieval;
            this.logging = logging;
        }
    }

    /// <summary>
    /// Only the Hiid-to-Hipc direction needs the hardware platform resolver and development models;
    /// HipcToHiidConversion works from documents alone.
    /// </summary>
    public sealed class HiidToHipcConversion
    {
        private readonly DocumentRetrieval documentRetrieval;
        private readonly HardwarePlatformResolver hardwarePlatformResolver;
        private readonly ILogging logging;
        private readonly DevelopmentModels developmentModels;

        public HiidToHipcConversion(DocumentRetrieval documentRetrieval, HardwarePlatformResolver hardwarePlatformResolver, ILogging logging, DevelopmentModels developmentModels)
        {
            this.documentRetrieval = documentRetrieval;
            this.hardwarePlatformResolver = hardwarePlatformResolver;
            this.logging = logging;
            this.developmentModels = developmentModels;
        }
    }

    /// <summary>
    /// The tests expect one shared instance across resolutions. They also expect it to resolve when
    /// no IPcsConfigurationProvider is registered, so a dependency here that led to that provider
    /// would make that test fail.
    /// </summary>
    public sealed class HipcModelService : IQueryHipcModel
    {
        private readonly DocumentRetrieval documentRetrieval;
        private readonly HardwarePlatformResolver hardwarePlatformResolver;
        private readonly BrandingRestrictions brandingRestrictions;
        private readonly HiidToHipcConversion hiidToHipcConversion;
        private readonly HipcToHiidConversion hipcToHiidConversion;
        /// <summary>
        /// Brings in portfolio configuration, whose Windows implementation needs an
        /// installed-market string.
        /// </summary>
        private readonly IPortfolioConfigurationService portfolioConfigurationService;
        private readonly ILogging logging;
        private readonly DevelopmentModels developmentModels;

        public HipcModelService(DocumentRetrieval documentRetrieval, HardwarePlatformResolver hardwarePlatformResolver, BrandingRestrictions brandingRestrictions, HiidToHipcConversion hiidToHipcConversion, HipcToHiidConversion hipcToHiidConversion, IPortfolioConfigurationService portfolioConfigurationService, ILogging logging, DevelopmentModels developmentModels)
        {
            this.documentRetrieval = documentRetrieval;
            this.hardwarePlatformResolver = hardwarePlatformResolver;
            this.brandingRestrictions = brandingRestrictions;
            this.hiidToHipcConversion = hiidToHipcConversion;
            this.hipcToHiidConversion = hipcToHiidConversion;
            this.portfolioConfigurationService = portfolioConfigurationService;
            this.logging = logging;
            this.developmentModels = developmentModels;
        }
    }

    public sealed class HipcToHiidConversion
    {
        private readonly DocumentRetrieval documentRetrieval;

        public HipcToHiidConversion(DocumentRetrieval documentRetrieval)
        {
            this.documentRetrieval = documentRetrieval;
        }
    }

    /// <summary>
    /// Takes the same service configuration provider as DevelopmentModels, but none of the
    /// resolvers or conversions.
    /// </summary>
    public sealed class MaturityToggleService : IQueryMaturityToggles
    {
        private readonly DocumentRetrieval documentRetrieval;
        private readonly ILogging logging;
        private readonly IServiceConfigurationProvider serviceConfigurationProvider;

        public MaturityToggleService(DocumentRetrieval documentRetrieval, ILogging logging, IServiceConfigurationProvider serviceConfigurationProvider)
        {
            this.documentRetrieval = documentRetrieval;
            this.logging = logging;
            this.serviceConfigurationProvider = serviceConfigurationProvider;
        }
    }

    /// <summary>
    /// Uses the same parts as HipcModelService except the reverse conversion, portfolio
    /// configuration and development models.
    /// </summary>
    public sealed class PhoenixAccessSupport : IPhoenixAccessSupport
    {
        private readonly DocumentRetrieval documentRetrieval;
        private readonly HardwarePlatformResolver hardwarePlatformResolver;
        private readonly BrandingRestrictions brandingRestrictions;
        private readonly HiidToHipcConversion hiidToHipcConversion;
        private readonly ILogging logging;

        public PhoenixAccessSupport(DocumentRetrieval documentRetrieval, HardwarePlatformResolver hardwarePlatformResolver, BrandingRestrictions brandingRestrictions, HiidToHipcConversion hiidToHipcConversion, ILogging logging)
        {
            this.documentRetrieval = documentRetrieval;
            this.hardwarePlatformResolver = hardwarePlatformResolver;
            this.brandingRestrictions = brandingRestrictions;
            this.hiidToHipcConversion = hiidToHipcConversion;
            this.logging = logging;
        }
    }
}
