/*
 * Provides an empty Windows implementation of HipcModel's own IServiceConfigurationProvider.
 */
namespace Galmeria.Phoenix.Configuration.HipcModel.Windows
{
    public sealed class AppSettingsProvider : IServiceConfigurationProvider
    {
    }
}
