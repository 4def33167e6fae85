/*
 * Registers the page manager and main window as singletons, so each container yields one shared
 * instance of each, including the form Main runs.
 */
using ZENVONEX.Presentation.View.Pages;
using Microsoft.Extensions.DependencyInjection;

namespace ZENVONEX.Presentation
{
    public static class ServiceCollectionExtensions
    {
        public static void RegisterPresentationServices(this IServiceCollection services)
        {
            services.AddSingleton<IVXPageManager, VXPageManager>();
            services.AddSingleton<VXMainForm>();
        }
    }
}
