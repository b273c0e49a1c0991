// Stand-in for DryIoc, which no package registry here serves: only the members that the composition file and its
// callers use, handing the container work on to Microsoft.Extensions.DependencyInjection.
using System;
using Microsoft.Extensions.DependencyInjection;

namespace DryIoc
{
    public interface IRegistrator
    {
        void Register(Type serviceType, DelegateFactory factory, object serviceKey = null);

        void Register(Type serviceType, Type implementationType);
    }

    public enum IfUnresolved
    {
        Throw,
        ReturnDefaultIfNotRegistered
    }

    public static class Reuse
    {
        public const ServiceLifetime Singleton = ServiceLifetime.Singleton;
        public const ServiceLifetime Transient = ServiceLifetime.Transient;
    }

    public sealed class DelegateFactory
    {
        private readonly Func<Container, object> factoryDelegate;
        private readonly ServiceLifetime reuse;

        public DelegateFactory(Func<Container, object> factoryDelegate, ServiceLifetime reuse)
        {
            this.factoryDelegate = factoryDelegate;
            this.reuse = reuse;
        }

        internal ServiceDescriptor Describe(Type serviceType, object serviceKey, Container container)
        {
            return new ServiceDescriptor(serviceType, serviceKey, (provider, key) => this.factoryDelegate(container), this.reuse);
        }
    }

    public sealed class Container : IRegistrator
    {
        private readonly IServiceCollection services = new ServiceCollection();
        private readonly Lazy<ServiceProvider> provider;

        public Container()
        {
            // In this stub the provider is built once, on the first Resolve, so later
            // registrations are ignored; DryIoc's own container keeps accepting registrations
            // after resolving.
            this.provider = new Lazy<ServiceProvider>(() => this.services.BuildServiceProvider());
        }

        public void Register(Type serviceType, DelegateFactory factory, object serviceKey = null)
        {
            this.services.Add(factory.Describe(serviceType, serviceKey, this));
        }

        public void Register(Type serviceType, Type implementationType)
        {
            this.services.Add(new ServiceDescriptor(serviceType, implementationType, Reuse.Transient));
        }

        public T Resolve<T>(object serviceKey = null, IfUnresolved ifUnresolved = IfUnresolved.Throw)
        {
            return ifUnresolved == IfUnresolved.Throw ? this.provider.Value.GetRequiredKeyedService<T>(serviceKey) : this.provider.Value.GetKeyedService<T>(serviceKey);
        }
    }
}
