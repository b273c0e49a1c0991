/*
 * Declares the feature toggle contracts and services. FeatureTogglesService serves both the query
 * and the XML processor contracts over an IFeatureTogglesImplementation<FeatureName>, and the
 * logging wrapper only holds logging.
 */
using Galmeria.Phoenix.ApplicationService.LoggingService;

namespace Galmeria.Phoenix.Configuration.FeatureToggles
{
    public interface IFeatureTogglesLoggingWrapper
    {
    }

    public interface IQueryFeatureTogglesConfiguration
    {
    }

    public interface IXmlFeatureTogglesProcessor
    {
    }

    /// <summary>
    /// Has no members, so it serves only as the type argument that selects the toggle
    /// implementation.
    /// </summary>
    public enum FeatureName
    {
    }

    public interface IFeatureTogglesImplementation<TFeature>
    {
    }

    /// <summary>
    /// A separate, empty generic class sharing the non-generic service's name; the tests only check
    /// that FeatureTogglesService&lt;FeatureName&gt; can be built.
    /// </summary>
    public sealed class FeatureTogglesService<TFeature>
    {
    }

    public sealed class FeatureTogglesLoggingWrapper : IFeatureTogglesLoggingWrapper
    {
        private readonly ILogging logging;

        public FeatureTogglesLoggingWrapper(ILogging logging)
        {
            this.logging = logging;
        }
    }

    public sealed class FeatureTogglesService : IQueryFeatureTogglesConfiguration, IXmlFeatureTogglesProcessor
    {
        private readonly IFeatureTogglesImplementation<FeatureName> featureTogglesImplementation;
        private readonly ILogging logging;

        public FeatureTogglesService(IFeatureTogglesImplementation<FeatureName> featureTogglesImplementation, ILogging logging)
        {
            this.featureTogglesImplementation = featureTogglesImplementation;
            this.logging = logging;
        }
    }
}
