/*
 * Declares the backend contracts and the two services built on them. The reader combines the data
 * accessor factory, logging and the service configuration provider. The updater combines the same
 * factory type with a decrypter, logging and an HttpClient. Both constructors only store their
 * arguments.
 */
using System.Net.Http;
using Galmeria.Phoenix.ApplicationService.LoggingService;

namespace Galmeria.Phoenix.Configuration.Backend
{
    public interface IConfigurationBackendReaderService
    {
    }

    public interface IConfigurationBackendUpdaterService
    {
    }

    public interface IConfigurationDataAccessorFactory
    {
    }

    public interface IConfigurationInputProvider
    {
    }

    public interface IDecrypter
    {
    }

    /// <summary>
    /// ConfigurationBackendReaderService and the Windows AppConfigProvider use this contract;
    /// HipcModel and VariabilityModel each declare a separate interface with the same name.
    /// </summary>
    public interface IServiceConfigurationProvider
    {
    }

    public sealed class ConfigurationBackendReaderService : IConfigurationBackendReaderService
    {
        private readonly IConfigurationDataAccessorFactory configurationDataAccessorFactory;
        private readonly ILogging logging;
        private readonly IServiceConfigurationProvider serviceConfigurationProvider;

        public ConfigurationBackendReaderService(IConfigurationDataAccessorFactory configurationDataAccessorFactory, ILogging logging, IServiceConfigurationProvider serviceConfigurationProvider)
        {
            this.configurationDataAccessorFactory = configurationDataAccessorFactory;
            this.logging = logging;
            this.serviceConfigurationProvider = serviceConfigurationProvider;
        }
    }

    public sealed class ConfigurationBackendUpdaterService : IConfigurationBackendUpdaterService
    {
        private readonly IConfigurationDataAccessorFactory configurationDataAccessorFactory;
        private readonly IDecrypter decrypter;
        private readonly ILogging logging;
        /// <summary>
        /// Taken from the caller rather than created here; this class does not dispose it, so its
        /// lifetime stays with whoever supplied it.
        /// </summary>
        private readonly HttpClient httpClient;

        public ConfigurationBackendUpdaterService(IConfigurationDataAccessorFactory configurationDataAccessorFactory, IDecrypter decrypter, ILogging logging, HttpClient httpClient)
        {
            this.configurationDataAccessorFactory = configurationDataAccessorFactory;
            this.decrypter = decrypter;
            this.logging = logging;
            this.httpClient = httpClient;
        }
    }
}
