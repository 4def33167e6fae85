/*
 * Registers the infrastructure services: the JSON serializer and the serial port the application
 * talks through.
 */
using Microsoft.Extensions.DependencyInjection;
using ZENVONEX.Infrastructure.Utils;
using ZENVONEX.Serial;

namespace ZENVONEX.Infrastructure
{
    public static class ServiceCollectionExtensions
    {
        public static void RegisterInfrastructureServices(this IServiceCollection services)
        {
            services.AddSingleton<IVXJsonSerializer, VXJsonSerializer>();
            services.AddSingleton<VXSerialPort>();
        }
    }
}
