/*
 * Starts the program as Program.Main does (its DI host builds VXMainForm, whose Shown runs the page
 * manager's Reset) on a UI thread of its own, against the gateway stand-in linked as /dev/ttyACM0
 * (the port scan meets it before /dev/ttyS*). Page events go to the page manager's own handlers,
 * and dialogs are answered as a user would answer them. Needs Xvfb and the pty shim preloaded.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Xunit;
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Presentation;
using ZENVONEX.Presentation.View;
using ZENVONEX.Presentation.View.Common;
using ZENVONEX.Presentation.View.Page;
using ZENVONEX.Presentation.View.Pages;

namespace ZENVONEX.Tests
{
    public sealed class ProgramHarness : IDisposable
    {
        public const string PORT = "/dev/ttyACM0";
        public static readonly string Root = FindRoot();

        public VXMainForm Form { get; private set; } = null!;
        public VXPageManager Manager { get; private set; } = null!;
        public IVXApplication Application { get; private set; } = null!;

        private readonly Process _gateway;
        private readonly string _data = Path.GetTempFileName();

        /// <summary>
        /// edit changes the stand-in's data file (sample.json) before it starts; arguments go to the
        /// stand-in, e.g. "--bootloader".
        /// </summary>
        public ProgramHarness(Func<string, string>? edit = null, string arguments = "")
        {
            string json = File.ReadAllText(Path.Combine(Root, "stubs", "gateway", "sample.json"));
            File.WriteAllText(_data, edit?.Invoke(json) ?? json);
            _gateway = StartGateway($"--port {PORT} --data {_data} {arguments}");

            VXFiles.SetStartupPath(AppDomain.CurrentDomain.BaseDirectory);
            // One program per process holds these and the notices on screen; an earlier harness's form is gone.
            foreach (string name in new[] { "_owner", "_overlay", "_dialog", "_content" })
            {
                typeof(VXDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
            }
            ((System.Collections.IList)typeof(VXMessage).GetField("_messageList", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!).Clear();
            var shown = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                var builder = (IHostBuilder)typeof(VXMainForm).Assembly.GetType("Program")!
                    .GetMethod("CreateHostBuilder", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, null)!;
                var services = builder.Build().Services;
                Application = services.GetRequiredService<IVXApplication>();
                Manager = (VXPageManager)services.GetRequiredService<IVXPageManager>();
                Form = services.GetRequiredService<VXMainForm>();
                Form.Shown += (_, __) => shown.Set();
                System.Windows.Forms.Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.Wait(30000), "the main form never showed");
        }

        public static Process StartGateway(string arguments)
        {
            string port = arguments.Split(' ')[Array.IndexOf(arguments.Split(' '), "--port") + 1];
            // A killed stand-in leaves its link behind, which would pass the wait below at once.
            File.Delete(port);
            var gateway = Process.Start(new ProcessStartInfo("python3", "stubs/gateway/gateway.py " + arguments)
            { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true })!;
            gateway.ErrorDataReceived += (_, __) => { };
            gateway.BeginErrorReadLine();
            for (int i = 0; i < 100 && !File.Exists(port); i++) Thread.Sleep(100);
            return gateway;
        }

        public VXPage? Current => OnUi(() => (VXPage?)Field(Manager, "_pageCurrent"));

        public T OnUi<T>(Func<T> function) => (T)Form.Invoke(function);

        public void OnUi(Action action) => Form.Invoke(action);

        public bool WaitUntil(Func<bool> condition, int seconds = 30)
        {
            for (var watch = Stopwatch.StartNew(); watch.Elapsed.TotalSeconds < seconds; Thread.Sleep(100))
            {
                if (condition()) return true;
            }
            return condition();
        }

        /// <summary>
        /// Waits for the start (or product) page of a connected program, as Reset leaves it.
        /// </summary>
        public void WaitForPage(VXPage page, int seconds = 40)
        {
            Assert.True(WaitUntil(() => Current == page && !VXDialog.IsOpen && Manager.IsIdle(), seconds), $"never reached {page.GetType().Name}, on {Current?.GetType().Name}");
        }

        /// <summary>
        /// Calls one of the page manager's private handlers (PageProductEvent, PageSceneEvent,
        /// PageConnectionEvent, PageSetupEvent, NavigationClicked) on the UI thread, without
        /// waiting, as a page's button would.
        /// </summary>
        public void Raise(string handler, params object?[] arguments)
        {
            var method = typeof(VXPageManager).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)!;
            Form.BeginInvoke(new Action(() => method.Invoke(Manager, arguments)));
        }

        /// <summary>
        /// Clicks the control that control finds on the UI thread, without waiting (a dialog may open).
        /// </summary>
        public void Click(Func<object> control) => Form.BeginInvoke(new Action(() =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(control(), new object[] { EventArgs.Empty })));

        /// <summary>
        /// Waits until the page is restored, so no answer is still on its way when the form closes.
        /// </summary>
        public void Settle()
        {
            for (int i = 0; i < 2; i++, Thread.Sleep(300))
            {
                Assert.True(WaitUntil(() => OnUi(() => Form.NavigationBar.Enabled && !VXDialog.IsOpen) && Manager.IsIdle()), "the page stayed busy");
            }
        }

        public void Navigate(Func<VXNavigationBar, object> button) => Raise("NavigationClicked", button(Form.NavigationBar));

        /// <summary>
        /// Waits for a dialog with content T, lets fill work on it, then closes it with result.
        /// </summary>
        public T Answer<T>(DialogResult result, Action<T>? fill = null, int seconds = 30) where T : VXDialogBase
        {
            Assert.True(WaitUntil(() => OnUi(() => VXDialog.IsOpen && VXDialog.Dialog!.Visible && VXDialog.Content is T), seconds), $"no {typeof(T).Name} opened");
            var content = (T)VXDialog.Content!;
            OnUi(() =>
            {
                fill?.Invoke(content);
                VXDialog.Dialog!.DialogResult = result;
            });
            Assert.True(WaitUntil(() => OnUi(() => VXDialog.Content != content || !VXDialog.IsOpen)), "dialog stayed open");
            return content;
        }

        /// <summary>
        /// The texts of the notices on screen.
        /// </summary>
        public List<string> Messages => OnUi(() => ((List<VXMessage>)typeof(VXMessage).GetField("_messageList", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!)
            .Select(message => ((Label)Field(message, "Label")!).Text).ToList());

        public bool WaitForMessage(string key, int seconds = 30) => WaitUntil(() => Messages.Contains(VXLanguage.Translate(key)), seconds);

        public static object? Field(object target, string name) =>
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(target);

        public void Dispose()
        {
            try { OnUi(() => Form.Close()); } catch (Exception) { }
            _gateway.Kill();
            _gateway.WaitForExit();
            File.Delete(_data);
        }

        private static string FindRoot()
        {
            string? folder = AppDomain.CurrentDomain.BaseDirectory;
            while (folder != null && !File.Exists(Path.Combine(folder, "ZENVONEX.sln"))) folder = Path.GetDirectoryName(folder);
            return folder!;
        }
    }
}
