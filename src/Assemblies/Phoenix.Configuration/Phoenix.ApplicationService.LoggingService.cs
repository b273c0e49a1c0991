/*
 * Declares ILogging, the empty logging contract many configuration services take in their
 * constructors.
 */
namespace Galmeria.Phoenix.ApplicationService.LoggingService
{
    public interface ILogging
    {
    }
}
