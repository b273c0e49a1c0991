/*
 * Provides an empty Windows implementation of VariabilityModel's own
 * IServiceConfigurationProvider.
 */
namespace Galmeria.Phoenix.Configuration.VariabilityModel.Windows
{
    public sealed class AppConfigProvider : IServiceConfigurationProvider
    {
    }
}
