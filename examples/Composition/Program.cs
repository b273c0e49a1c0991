/*
 * Builds the configuration container the way a caller would: it registers its own
 * IPcsConfigurationProvider, lets ContainerConfiguration add the rest, then resolves thirteen
 * public services and prints each one's runtime class name. The array is filled before the loop
 * starts, so if any service cannot be built its Resolve call throws and nothing is printed.
 */
using System;
using DryIoc;
using Galmeria.Phoenix.Configuration.ComponentConfiguration;
using Galmeria.Phoenix.Configuration.Composition.Windows;
using Galmeria.Phoenix.Configuration.ConstantsModel;
using Galmeria.Phoenix.Configuration.FeatureToggles;
using Galmeria.Phoenix.Configuration.HardwareAbstractionModel;
using Galmeria.Phoenix.Configuration.HipcModel;
using Galmeria.Phoenix.Configuration.LegacyHandling;
using Galmeria.Phoenix.Configuration.PortfolioConfiguration;
using Galmeria.Phoenix.Configuration.VariabilityModel;

namespace Composition
{
    /// <summary>
    /// Empty caller-side provider; the program only needs some instance of this contract to hand to
    /// the container.
    /// </summary>
    public sealed class PcsConfigurationProvider : IPcsConfigurationProvider
    {
    }

    public static class Program
    {
        public static void Main()
        {
            var container = new Container();
            // Singleton reuse runs the delegate at most once, so every service that needs the
            // provider shares this one instance.
            container.Register(typeof(IPcsConfigurationProvider), new DelegateFactory(r => new PcsConfigurationProvider(), Reuse.Singleton));
            new ContainerConfiguration().Configure(container);
            foreach (var service in new object[]
            {
                container.Resolve<IQueryHipcModel>(),
                container.Resolve<IQueryHardwareAbstractionModel>(),
                container.Resolve<IQueryComponentConfiguration>(),
                container.Resolve<ICapabilitiesService>(),
                container.Resolve<IHiidPackageUpdater>(),
                container.Resolve<IReleasePackageUpdater>(),
                container.Resolve<IQueryConstantsModel>(),
                container.Resolve<IQueryVariabilityModel>(),
                container.Resolve<IQueryFeatureTogglesConfiguration>(),
                container.Resolve<IQueryMaturityToggles>(),
                container.Resolve<IPhoenixAccessSupport>(),
                container.Resolve<ILegacyHandling>(),
                container.Resolve<IPortfolioConfigurationService>()
            })
            {
                Console.WriteLine(service.GetType().Name);
            }
        }
    }
}
