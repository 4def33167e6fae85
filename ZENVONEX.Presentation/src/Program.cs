/*
 * Keeps a single copy of the tool running through a named mutex and a lock on a file in the data
 * folder, then prepares encodings, paths and diagnostics before building a dependency-injection
 * host whose container supplies the main window. Both stay held until that window closes.
 */
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Infrastructure;
using ZENVONEX.Presentation;
using ZENVONEX.Presentation.View.Pages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Text;

static class Program
{
    /// <summary>
    ///  The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        // isNewInstance is false when another process already created this named mutex, so the
        // second copy shows a message and returns.
        using (var mutex = new Mutex(true, "ZENVONEX_application", out bool isNewInstance))
        {
            // Mono's named mutexes are local to one process, so a lock on a file in the data folder
            // tells a second copy there too; it is held until Main returns.
            using var instanceLock = new FileStream(Path.Combine(VXFiles.DataFolder, "instance.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try { instanceLock.Lock(0, 1); } catch (IOException) { isNewInstance = false; }
            if (!isNewInstance)
            {
                MessageBox.Show("KLF 150 Application is already running.", "KLF 150", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Without this provider, requesting legacy code-page encodings throws on .NET.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            ApplicationConfiguration.Initialize();
            VXFiles.SetStartupPath(Application.StartupPath);
            VXDebug.Initialize(args);

            var host = CreateHostBuilder().Build();
            var serviceProvider = host.Services;

            // Start the main form
            var mainForm = serviceProvider.GetRequiredService<VXMainForm>();
            // Blocks until the main form closes, so the mutex is held meanwhile.
            Application.Run(mainForm);
        }
    }


    private static IHostBuilder CreateHostBuilder()
    {
        return Host.CreateDefaultBuilder()
            .ConfigureServices((context, services) =>
            {
                // Each layer registers its own types; the presentation layer supplies the form
                // resolved in Main.
                services.RegisterApplicationServices();
                services.RegisterInfrastructureServices();
                services.RegisterPresentationServices();
            })
            .ConfigureLogging(x => x.AddDebug());
    }
}
