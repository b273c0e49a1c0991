/*
 * Provides the Windows classes behind three Backend contracts: two empty ones, and a data accessor
 * factory that only stores the input provider, service configuration provider, logging and
 * decrypter it is given.
 */
using Galmeria.Phoenix.ApplicationService.LoggingService;

namespace Galmeria.Phoenix.Configuration.Backend.Windows
{
    /// <summary>
    /// Through the enclosing namespace this implements Backend's IServiceConfigurationProvider, not
    /// the same-named contracts in HipcModel or VariabilityModel.
    /// </summary>
    public sealed class AppConfigProvider : IServiceConfigurationProvider
    {
    }

    public sealed class ConfigurationDataAccessorFactory : IConfigurationDataAccessorFactory
    {
        private readonly IConfigurationInputProvider configurationInputProvider;
        private readonly IServiceConfigurationProvider serviceConfigurationProvider;
        private readonly ILogging logging;
        private readonly IDecrypter decrypter;

        public ConfigurationDataAccessorFactory(IConfigurationInputProvider configurationInputProvider, IServiceConfigurationProvider serviceConfigurationProvider, ILogging logging, IDecrypter decrypter)
        {
            this.configurationInputProvider = configurationInputProvider;
            this.serviceConfigurationProvider = serviceConfigurationProvider;
            this.logging = logging;
            this.decrypter = decrypter;
        }
    }

    public sealed class Decrypter : IDecrypter
    {
    }
}
