/*
 * Registers VXApplication as the single shared IVXApplication, together with the domain it drives.
 */
using Microsoft.Extensions.DependencyInjection;
using ZENVONEX.Domain;

namespace ZENVONEX.Application
{
    public static class ServiceCollectionExtensions
    {
        public static void RegisterApplicationServices(this IServiceCollection services)
        {
            services.AddSingleton<IVXApplication, VXApplication>();
            // Nothing else registers the domain; the application is built on it.
            services.RegisterDomainServices();
        }
    }
}
