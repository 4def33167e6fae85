/*
 * The scene jobs through the running program against the stand-in: the scene page's own controls
 * are clicked (as a user would), dialogs answered, and the device's answers read back.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENVONEX.Presentation;
using ZENVONEX.Presentation.View;
using ZENVONEX.Presentation.View.Common;

namespace ZENVONEX.Tests
{
    /// <summary>
    /// Each test starts from Start, which leaves the program on the scene page with two scenes,
    /// "All open" and "Evening"; rows are always looked up again at click time, because the page
    /// rebuilds its list.
    /// </summary>
    public class SceneTests
    {
        // Two products (so the program opens on the product page), and a second scene beside the sample's "All open" (index 0, products 0 and 1).
        private const string Products = "\"products\": [{\"index\": 0, \"address\": 1, \"name\": \"Kitchen\"}, {\"index\": 1, \"address\": 2, \"name\": \"Office\"}]";
        /// <summary>
        /// The trailing comma and space let this entry be placed at the front of the sample's
        /// "scenes" array, ahead of its existing entries.
        /// </summary>
        private const string Evening = "{\"index\": 3, \"name\": \"Evening\", \"nodes\": [[1, 0, 50]]}, ";

        /// <summary>
        /// Flags are appended right after the products entry, so they must begin with a comma, as
        /// the theory test below does.
        /// </summary>
        private static ProgramHarness Start(string flags = "")
        {
            var program = new ProgramHarness(json => json.Replace("\"products\": []", Products + flags).Replace("\"scenes\": [", "\"scenes\": [" + Evening));
            program.WaitForPage(program.Manager.PageProduct);
            // Navigate posts the click without waiting, so the following wait makes sure the scene
            // page has been reached.
            program.Navigate(bar => bar.ButtonScenes);
            program.WaitForPage(program.Manager.PageScene);
            return program;
        }


        /// <summary>
        /// Unlike the product rows, every control in PanelSceneList is returned here, both scene
        /// lines and information lines.
        /// </summary>
        private static List<Control> Rows(ProgramHarness program) =>
            program.OnUi(() => ((TableLayoutPanel)ProgramHarness.Field(program.Manager.PageScene, "PanelSceneList")!).Controls.Cast<Control>().ToList());

        private static List<string> Names(ProgramHarness program) =>
            program.OnUi(() => Rows(program).OfType<VXPageSceneLine>().Select(line => line.SceneName).ToList());

        private static int InformationRows(ProgramHarness program) => Rows(program).OfType<VXPageSceneInformationLine>().Count();


        /// <summary>
        /// A function is returned rather than a control, so the row is looked up when the click
        /// runs, after any rebuild; the row number counts scene lines only.
        /// </summary>
        private static Func<object> Line(ProgramHarness program, int row, Func<VXPageSceneLine, object> part) =>
            () => part(Rows(program).OfType<VXPageSceneLine>().ElementAt(row));

        /// <summary>
        /// Types text into an input opened for editing and presses Enter.
        /// </summary>
        private static void Type(ProgramHarness program, Func<object> input, string text) => program.OnUi(() =>
        {
            var box = (VXTextInput)input();
            box.Text = text;
            // Enter goes through the input's own OnKeyDown, the same path a key press takes.
            typeof(VXTextInput).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        });

        /// <summary>
        /// Reads the static flag that enables the dialog's action button.
        /// </summary>
        private static bool ActionEnabled() => (bool)typeof(VXDialog).GetField("_actionEnable", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;

        /// <summary>
        /// The frames the program sends (it writes them to the console), while action runs.
        /// </summary>
        private static string Sent(Action action)
        {
            // Console.Out is swapped for the whole process, so anything written while action runs
            // is captured, and the finally block puts it back even if an assertion inside throws.
            var console = Console.Out;
            var capture = new StringWriter();
            Console.SetOut(capture);
            try { action(); }
            finally { Console.SetOut(console); }
            return capture.ToString();
        }

        [Fact]
        public void ListNarrowsBySearchAndExpandReadsInformationThenCollapses()
        {
            using var program = Start();
            Assert.Equal(new[] { "All open", "Evening" }, Names(program));

            var rows = Rows(program);
            // The search input is clicked first so that it is open for typing.
            program.Click(() => ProgramHarness.Field(program.Manager.PageScene, "InputSearch")!);
            Type(program, () => ProgramHarness.Field(program.Manager.PageScene, "InputSearch")!, "Even");
            Assert.Equal(new[] { "Evening" }, Names(program));
            // Filtering rebuilds the list and disposes the old row controls.
            Assert.All(rows, row => Assert.True(row.IsDisposed, "a replaced row was kept"));
            program.Click(() => program.Manager.PageScene.ButtonClearSearch);
            Assert.True(program.WaitUntil(() => Names(program).Count == 2));

            program.Click(Line(program, 0, line => line.ButtonExpand));
            Assert.True(program.WaitUntil(() => InformationRows(program) == 3), "header and two product rows");
            // Expanding fetched the scene's information from the device: two entries, one for each
            // product.
            Assert.Equal(2, program.Application.Domain.SceneWithIndex(0)!.InformationList.Count);
            program.Click(Line(program, 0, line => line.ButtonExpand));
            Assert.True(program.WaitUntil(() => InformationRows(program) == 0));
            program.Settle();
        }

        [Fact]
        public void RenameIsSentAndKeptByTheDevice()
        {
            using var program = Start();
            program.Click(Line(program, 0, line => line.ButtonEdit));
            Type(program, Line(program, 0, line => line.LabelName), "Morning");
            // Waiting for the page manager to go idle as well keeps the reload below from
            // overlapping the rename.
            Assert.True(program.WaitUntil(() => program.Application.Domain.SceneWithIndex(0)!.Name == "Morning" && program.Manager.IsIdle()));

            // Reloading rebuilds the list from the device, so "Morning" has to come from the
            // device and not from the edited label.
            program.Manager.Reload(VXPageManager.VXReloadMode.Normal);
            Assert.True(program.WaitUntil(() => Names(program).SequenceEqual(new[] { "Morning", "Evening" })));
            program.Settle();
        }

        [Fact]
        public void SilentModeRunsSlowRunPostsProgramStartAndAFailedRunItsError()
        {
            using var program = Start();
            string sent = Sent(() =>
            {
                program.Click(Line(program, 0, line => line.SilentMode.Image));
                // The click is posted, so the test waits until the domain shows the scene in
                // silent mode before running it.
                Assert.True(program.WaitUntil(() => program.Application.Domain.SceneWithIndex(0)!.SilentMode));
                program.Click(Line(program, 0, line => line.ButtonRun));
                Assert.True(program.WaitForMessage("message_notice_program_start"));
            });
            // GW_ACTIVATE_SCENE_REQ: scene index @4, velocity @5 (Slow = 1).
            Assert.Contains(sent.Split('\n'), line => line.StartsWith("TX  : 0x0412") && line.TrimEnd().EndsWith(",00,01"));

            // Evening is gone from the device behind the page's back: its run fails.
            program.Application.SceneDelete(3, result => { }, 1000);
            // Row 1 is "Evening", which was just deleted on the device.
            program.Click(Line(program, 1, line => line.ButtonRun));
            Assert.True(program.WaitForMessage("message_error_scene_run"));
            program.Settle();
        }

        [Fact]
        public void DeleteAfterConfirmRemovesTheSceneFromDeviceAndList()
        {
            using var program = Start();
            // Row 1 is "Evening", which is scene index 3 on the device.
            program.Click(Line(program, 1, line => line.ButtonDelete));
            program.Answer<VXDialogDelete>(DialogResult.OK);
            Assert.True(program.WaitUntil(() => Names(program).SequenceEqual(new[] { "All open" })));
            program.Settle();
            Assert.Null(program.Application.Domain.SceneWithIndex(3));
        }

        [Fact]
        public void RecordCancelsPendingPreparesAndRecordsTheNamedSceneCancelWarns()
        {
            using var program = Start();
            string sent = Sent(() =>
            {
                program.Click(() => program.Manager.PageScene.ButtonRecord);
                program.Answer<VXDialogSceneRecord>(DialogResult.OK, dialog =>
                {
                    // With the name box empty the dialog's action is disabled; typing a name
                    // enables it.
                    Assert.False(ActionEnabled());
                    dialog.TextBoxSceneName.Text = "Night";
                    Assert.True(ActionEnabled());
                });
                Assert.True(program.WaitUntil(() => Names(program).Contains("Night")));
                program.Settle();
            });
            Assert.InRange(sent.IndexOf("TX  : 0x0403"), 0, sent.IndexOf("TX  : 0x0400"));   // cancel, then prepare

            program.Click(() => program.Manager.PageScene.ButtonRecord);
            program.Answer<VXDialogSceneRecord>(DialogResult.Cancel);
            Assert.True(program.WaitForMessage("message_warning_program_cancel"));
            program.Settle();
            // Cancelling adds nothing, so the list still holds the two original scenes and
            // "Night".
            Assert.Equal(3, Names(program).Count);
        }

        [Theory]
        [InlineData("scene_prepare_fails", VXConfirmType.ScenePrepareFailed)]
        [InlineData("scene_record_fails", VXConfirmType.SceneRecordFailed)]
        public void FailedPrepareOrRecordShowsItsErrorAndDialog(string flag, VXConfirmType type)
        {
            using var program = Start($", \"{flag}\": true");
            program.Click(() => program.Manager.PageScene.ButtonRecord);
            // A failed prepare shows its error before the naming dialog appears, so only the
            // record case answers that dialog.
            if (type == VXConfirmType.SceneRecordFailed)
            {
                program.Answer<VXDialogSceneRecord>(DialogResult.OK, dialog => dialog.TextBoxSceneName.Text = "Night");
            }
            var confirm = program.Answer<VXDialogConfirm>(DialogResult.OK);
            Assert.Equal(type, ProgramHarness.Field(confirm, "_type"));
            Assert.True(program.WaitForMessage("message_error_scene_record"));
            program.Settle();
            // Neither failure adds a scene, so the list keeps its two starting entries.
            Assert.Equal(2, Names(program).Count);
        }
    }
}
