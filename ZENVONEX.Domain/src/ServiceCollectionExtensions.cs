/*
 * Registers VXDomain as the single shared IVXDomain in the DI container.
 */
using Microsoft.Extensions.DependencyInjection;

namespace ZENVONEX.Domain;

public static class ServiceCollectionExtensions
{
    public static void RegisterDomainServices(this IServiceCollection services)
    {
        // The container builds VXDomain on first resolution, then reuses it.
        services.AddSingleton<IVXDomain, VXDomain>();
    }
}
