/*
 * Declares IPortfolioConfigurationService, implemented on Windows and used by HipcModelService.
 */
namespace Galmeria.Phoenix.Configuration.PortfolioConfiguration
{
    public interface IPortfolioConfigurationService
    {
    }
}
