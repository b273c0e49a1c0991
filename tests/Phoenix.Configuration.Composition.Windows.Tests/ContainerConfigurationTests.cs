/*
 * Checks what ContainerConfiguration.Configure registers, using empty local implementations of the
 * contracts a caller supplies. xUnit creates a new class instance for each test, so each test gets
 * a fresh container. Offer records every instance it registers, so a test can prove the container
 * actually pulled each one by asserting that the record is empty afterwards.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using DryIoc;
using Galmeria.Phoenix.ApplicationService.LoggingService;
using Galmeria.Phoenix.ApplicationService.UsageLoggingService;
using Galmeria.Phoenix.Configuration.Backend;
using Galmeria.Phoenix.Configuration.ComponentConfiguration;
using Galmeria.Phoenix.Configuration.Composition.Windows;
using Galmeria.Phoenix.Configuration.ConstantsModel;
using Galmeria.Phoenix.Configuration.FeatureToggles;
using Galmeria.Phoenix.Configuration.HardwareAbstractionModel;
using Galmeria.Phoenix.Configuration.HipcModel;
using Galmeria.Phoenix.Configuration.LegacyHandling;
using Galmeria.Phoenix.Configuration.PortfolioConfiguration;
using Galmeria.Phoenix.Configuration.PortfolioConfiguration.Windows;
using Galmeria.Phoenix.Configuration.VariabilityModel;
using Xunit;

namespace Phoenix.Configuration.Composition.Windows.Tests
{
    /// <summary>
    /// Empty implementations that the tests register as the caller's collaborators; they carry no
    /// behaviour.
    /// </summary>
    public sealed class PcsConfigurationProvider : IPcsConfigurationProvider
    {
    }

    public sealed class Logging : ILogging
    {
    }

    public sealed class UsageLogging : IApplicationUsageLogging
    {
    }

    public sealed class InputProvider : IConfigurationInputProvider
    {
    }

    public sealed class FeatureToggles : IFeatureTogglesImplementation<FeatureName>
    {
    }

    public sealed class ContainerConfigurationTests
    {
        private readonly Container container = new Container();
        private readonly List<object> offered = new List<object>();

        /// <summary>
        /// Resolves each public contract once and checks its concrete class, then checks reuse:
        /// IQueryHipcModel gives the same instance twice, and IQueryHardwareAbstractionModel gives
        /// a new one each time. The test itself registers only IPcsConfigurationProvider, with no
        /// logging, HTTP or string settings.
        /// </summary>
        [Fact]
        public void EachServiceResolvesToTheClassTheFileNames()
        {
            this.Offer(typeof(IPcsConfigurationProvider), new PcsConfigurationProvider());
            new ContainerConfiguration().Configure(this.container);
            Assert.IsType<CapabilitiesService>(this.container.Resolve<ICapabilitiesService>());
            Assert.IsType<ComponentConfigurationService>(this.container.Resolve<IQueryComponentConfiguration>());
            Assert.IsType<HiidPackageUpdater>(this.container.Resolve<IHiidPackageUpdater>());
            Assert.IsType<ReleasePackageUpdater>(this.container.Resolve<IReleasePackageUpdater>());
            Assert.IsType<ConstantsModelService>(this.container.Resolve<IQueryConstantsModel>());
            Assert.IsType<VariabilityModelService>(this.container.Resolve<IQueryVariabilityModel>());
            Assert.IsType<FeatureTogglesService>(this.container.Resolve<IQueryFeatureTogglesConfiguration>());
            Assert.IsType<FeatureTogglesLoggingWrapper>(this.container.Resolve<IFeatureTogglesLoggingWrapper>());
            Assert.IsType<HardwareAbstractionModelService>(this.container.Resolve<IQueryHardwareAbstractionModel>());
            Assert.IsType<MaturityToggleService>(this.container.Resolve<IQueryMaturityToggles>());
            Assert.IsType<PhoenixAccessSupport>(this.container.Resolve<IPhoenixAccessSupport>());
            Assert.IsType<LegacyHandlingService>(this.container.Resolve<ILegacyHandling>());
            Assert.IsType<PortfolioConfigurationService>(this.container.Resolve<IPortfolioConfigurationService>());
            Assert.IsType<HipcModelService>(this.container.Resolve<IQueryHipcModel>());
            Assert.Same(this.container.Resolve<IQueryHipcModel>(), this.container.Resolve<IQueryHipcModel>());
            Assert.NotSame(this.container.Resolve<IQueryHardwareAbstractionModel>(), this.container.Resolve<IQueryHardwareAbstractionModel>());
            Assert.NotNull(this.container.Resolve<FeatureTogglesService<FeatureName>>());
        }

        /// <summary>
        /// The keyed ServiceInternal registration must be the cache and must have pulled the
        /// caller's provider, which empties the record, while the unkeyed registration still
        /// returns that same provider. A second container without the provider then shows which
        /// roots need it: IRemotePackageProvider throws, but IQueryHipcModel still resolves.
        /// </summary>
        [Fact]
        public void TheServiceInternalCacheWrapsTheCallersProviderAndFailsWithoutIt()
        {
            var callersProvider = new PcsConfigurationProvider();
            this.Offer(typeof(IPcsConfigurationProvider), callersProvider);
            new ContainerConfiguration().Configure(this.container);
            Assert.IsType<PcsConfigurationCache>(this.container.Resolve<IPcsConfigurationProvider>("ServiceInternal"));
            Assert.Empty(this.offered);
            Assert.Same(callersProvider, this.container.Resolve<IPcsConfigurationProvider>());
            var withoutProvider = new Container();
            new ContainerConfiguration().Configure(withoutProvider);
            Assert.Throws<InvalidOperationException>(() => withoutProvider.Resolve<IRemotePackageProvider>());
            Assert.IsType<HipcModelService>(withoutProvider.Resolve<IQueryHipcModel>());
        }

        [Fact]
        public void TheServicesGetTheCallersOptionalCollaborators()
        {
            // Configure runs before the offers here, but nothing is resolved until all ten offers
            // are registered.
            new ContainerConfiguration().Configure(this.container);
            this.Offer(typeof(IPcsConfigurationProvider), new PcsConfigurationProvider());
            this.Offer(typeof(ILogging), new Logging());
            this.Offer(typeof(IApplicationUsageLogging), new UsageLogging());
            this.Offer(typeof(HttpMessageHandler), new HttpClientHandler());
            this.Offer(typeof(HttpClient), new HttpClient());
            this.Offer(typeof(IConfigurationInputProvider), new InputProvider());
            this.Offer(typeof(IFeatureTogglesImplementation<FeatureName>), new FeatureToggles());
            this.Offer(typeof(string), "5", "NumberOfCachedModels");
            this.Offer(typeof(string), "7", "NumberOfCachedHardwarePlatforms");
            this.Offer(typeof(string), "DE", "InstalledMarket");
            // Each of the ten offers must reach one of these five roots. For example, the value
            // under NumberOfCachedHardwarePlatforms can go only to ConstantsModelService, the one
            // constructor with that parameter. HttpMessageHandler goes through CapabilitiesService
            // or RemotePackageProvider, and HttpClient through the backend updater service.
            this.container.Resolve<ICapabilitiesService>();
            this.container.Resolve<IReleasePackageUpdater>();
            this.container.Resolve<IQueryConstantsModel>();
            this.container.Resolve<IQueryHipcModel>();
            this.container.Resolve<IQueryFeatureTogglesConfiguration>();
            Assert.Empty(this.offered);
        }

        /// <summary>
        /// Registers the instance as a singleton, optionally keyed, whose factory removes it from
        /// the record when first called. Singleton reuse keeps the factory from running again, so
        /// an empty record means every offered instance was requested at least once.
        /// </summary>
        private void Offer(Type serviceType, object instance, object serviceKey = null)
        {
            this.offered.Add(instance);
            this.container.Register(serviceType, new DelegateFactory(r => { this.offered.Remove(instance); return instance; }, Reuse.Singleton), serviceKey);
        }
    }
}
