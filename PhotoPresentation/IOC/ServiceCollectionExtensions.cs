/*
 * Registers the view models and services with the dependency-injection container. View models are
 * transient, so each resolution gets a new instance. Services are singletons shared for the
 * container's lifetime.
 */
using Microsoft.Extensions.DependencyInjection;
using PhotoPresentation.Services;
using PhotoPresentation.ViewModels;

namespace PhotoPresentation.IOC
{
    public static class ServiceCollectionExtensions
    {
        public static void AddCommonServices(this IServiceCollection collection)
        {
            collection.AddTransient<MainViewModel>();
            collection.AddSingleton<IAvailablePhotoSessionService, AvailablePhotoSessionService>();
            // The factory runs on first resolution and reads the API address from
            // App.Configuration at that moment.
            collection.AddSingleton<IUserProvider>(c =>
                new UserProvider(App.Configuration.ApiSettings.Address));
            collection.AddSingleton<IConcurrencyService, ConcurrencyService>();
            collection.AddTransient<ConnectivityStatusViewModel>();
        }
    }
}
