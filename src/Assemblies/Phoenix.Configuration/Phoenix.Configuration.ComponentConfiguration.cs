/*
 * Declares the component configuration and package update contracts and the classes that implement
 * them, each of which only stores the collaborators its constructor receives. The dependency
 * chains meet at IPcsConfigurationProvider. SharedSecretAuthTokenProvider and
 * RemotePackageProvider take it directly, and both package updaters reach it through
 * IAuthTokenProvider and IRemotePackageProvider. CapabilitiesService sits on top of
 * IQueryComponentConfiguration, which in turn reads through the backend reader and the XML feature
 * toggles processor.
 */
using System.Net.Http;
using Galmeria.Phoenix.ApplicationService.LoggingService;
using Galmeria.Phoenix.ApplicationService.UsageLoggingService;
using Galmeria.Phoenix.Configuration.Backend;
using Galmeria.Phoenix.Configuration.FeatureToggles;

namespace Galmeria.Phoenix.Configuration.ComponentConfiguration
{
    public interface IAuthTokenProvider
    {
    }

    public interface ICapabilitiesService
    {
    }

    public interface IHiidPackageUpdater
    {
    }

    /// <summary>
    /// The contract a caller must register; PcsConfigurationCache, the Composition example and the
    /// tests each supply an implementation.
    /// </summary>
    public interface IPcsConfigurationProvider
    {
    }

    public interface IQueryComponentConfiguration
    {
    }

    public interface IReleasePackageUpdater
    {
    }

    public interface IRemotePackageProvider
    {
    }

    /// <summary>
    /// Reaches configuration only through IQueryComponentConfiguration, not the backend. It takes
    /// an HttpMessageHandler rather than an HttpClient, so the handler's lifetime stays with the
    /// caller.
    /// </summary>
    public sealed class CapabilitiesService : ICapabilitiesService
    {
        private readonly IQueryComponentConfiguration queryComponentConfiguration;
        private readonly ILogging logging;
        private readonly HttpMessageHandler httpMessageHandler;

        public CapabilitiesService(IQueryComponentConfiguration queryComponentConfiguration, ILogging logging, HttpMessageHandler httpMessageHandler)
        {
            this.queryComponentConfiguration = queryComponentConfiguration;
            this.logging = logging;
            this.httpMessageHandler = httpMessageHandler;
        }
    }

    /// <summary>
    /// The XML feature toggles processor it takes is implemented by FeatureTogglesService, which
    /// also serves IQueryFeatureTogglesConfiguration.
    /// </summary>
    public sealed class ComponentConfigurationService : IQueryComponentConfiguration
    {
        private readonly IConfigurationBackendReaderService configurationBackendReaderService;
        private readonly IXmlFeatureTogglesProcessor xmlFeatureTogglesProcessor;
        private readonly ILogging logging;

        public ComponentConfigurationService(IConfigurationBackendReaderService configurationBackendReaderService, IXmlFeatureTogglesProcessor xmlFeatureTogglesProcessor, ILogging logging)
        {
            this.configurationBackendReaderService = configurationBackendReaderService;
            this.xmlFeatureTogglesProcessor = xmlFeatureTogglesProcessor;
            this.logging = logging;
        }
    }

    /// <summary>
    /// Takes the same six collaborators, in the same order, as ReleasePackageUpdater: the backend
    /// reader and updater, the token and remote package providers, and both kinds of logging.
    /// </summary>
    public sealed class HiidPackageUpdater : IHiidPackageUpdater
    {
        private readonly IConfigurationBackendReaderService configurationBackendReaderService;
        private readonly IConfigurationBackendUpdaterService configurationBackendUpdaterService;
        private readonly IAuthTokenProvider authTokenProvider;
        private readonly IRemotePackageProvider remotePackageProvider;
        private readonly ILogging logging;
        private readonly IApplicationUsageLogging applicationUsageLogging;

        public HiidPackageUpdater(IConfigurationBackendReaderService configurationBackendReaderService, IConfigurationBackendUpdaterService configurationBackendUpdaterService, IAuthTokenProvider authTokenProvider, IRemotePackageProvider remotePackageProvider, ILogging logging, IApplicationUsageLogging applicationUsageLogging)
        {
            this.configurationBackendReaderService = configurationBackendReaderService;
            this.configurationBackendUpdaterService = configurationBackendUpdaterService;
            this.authTokenProvider = authTokenProvider;
            this.remotePackageProvider = remotePackageProvider;
            this.logging = logging;
            this.applicationUsageLogging = applicationUsageLogging;
        }
    }

    /// <summary>
    /// Implements the same interface it wraps, so a container cannot satisfy its constructor with
    /// itself. The tests resolve it under the key ServiceInternal, while the unkeyed registration
    /// still returns the caller's own provider, and building it consumes that provider.
    /// </summary>
    public sealed class PcsConfigurationCache : IPcsConfigurationProvider
    {
        private readonly IPcsConfigurationProvider pcsConfigurationProvider;

        public PcsConfigurationCache(IPcsConfigurationProvider pcsConfigurationProvider)
        {
            this.pcsConfigurationProvider = pcsConfigurationProvider;
        }
    }

    /// <summary>
    /// Its constructor matches HiidPackageUpdater's parameter for parameter, so a container can
    /// build both from the same registrations.
    /// </summary>
    public sealed class ReleasePackageUpdater : IReleasePackageUpdater
    {
        private readonly IConfigurationBackendReaderService configurationBackendReaderService;
        private readonly IConfigurationBackendUpdaterService configurationBackendUpdaterService;
        private readonly IAuthTokenProvider authTokenProvider;
        private readonly IRemotePackageProvider remotePackageProvider;
        private readonly ILogging logging;
        private readonly IApplicationUsageLogging applicationUsageLogging;

        public ReleasePackageUpdater(IConfigurationBackendReaderService configurationBackendReaderService, IConfigurationBackendUpdaterService configurationBackendUpdaterService, IAuthTokenProvider authTokenProvider, IRemotePackageProvider remotePackageProvider, ILogging logging, IApplicationUsageLogging applicationUsageLogging)
        {
            this.configurationBackendReaderService = configurationBackendReaderService;
            this.configurationBackendUpdaterService = configurationBackendUpdaterService;
            this.authTokenProvider = authTokenProvider;
            this.remotePackageProvider = remotePackageProvider;
            this.logging = logging;
            this.applicationUsageLogging = applicationUsageLogging;
        }
    }

    /// <summary>
    /// Combines the token provider, decrypter and IPcsConfigurationProvider. The tests show that
    /// without a caller's IPcsConfigurationProvider, resolving IRemotePackageProvider throws
    /// InvalidOperationException.
    /// </summary>
    public sealed class RemotePackageProvider : IRemotePackageProvider
    {
        private readonly IAuthTokenProvider authTokenProvider;
        private readonly IDecrypter decrypter;
        private readonly IPcsConfigurationProvider pcsConfigurationProvider;
        private readonly ILogging logging;
        private readonly HttpMessageHandler httpMessageHandler;
        private readonly IApplicationUsageLogging applicationUsageLogging;

        public RemotePackageProvider(IAuthTokenProvider authTokenProvider, IDecrypter decrypter, IPcsConfigurationProvider pcsConfigurationProvider, ILogging logging, HttpMessageHandler httpMessageHandler, IApplicationUsageLogging applicationUsageLogging)
        {
            this.authTokenProvider = authTokenProvider;
            this.decrypter = decrypter;
            this.pcsConfigurationProvider = pcsConfigurationProvider;
            this.logging = logging;
            this.httpMessageHandler = httpMessageHandler;
            this.applicationUsageLogging = applicationUsageLogging;
        }
    }

    /// <summary>
    /// Its only collaborator is IPcsConfigurationProvider, making it the shortest path from the
    /// package updaters to that provider.
    /// </summary>
    public sealed class SharedSecretAuthTokenProvider : IAuthTokenProvider
    {
        private readonly IPcsConfigurationProvider pcsConfigurationProvider;

        public SharedSecretAuthTokenProvider(IPcsConfigurationProvider pcsConfigurationProvider)
        {
            this.pcsConfigurationProvider = pcsConfigurationProvider;
        }
    }
}
