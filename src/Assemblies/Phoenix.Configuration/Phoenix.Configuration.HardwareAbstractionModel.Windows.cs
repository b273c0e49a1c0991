/*
 * Provides AppSettingsProvider, an empty Windows IAppSettingsProvider for this model's
 * DocumentRetrieval.
 */
namespace Galmeria.Phoenix.Configuration.HardwareAbstractionModel.Windows
{
    public sealed class AppSettingsProvider : IAppSettingsProvider
    {
    }
}
