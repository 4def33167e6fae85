/*
 * The firmware update through the running program against the stand-in: the update page is opened,
 * a file is chosen (stored as SetupSelectFile stores it; the file dialog itself is Mono's), its
 * Update button clicked, and the program ends as the page manager says. The build the stand-in
 * reports after its reboot goes up by one only after a finished upload.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Presentation;
using ZENVONEX.Presentation.View;
using ZENVONEX.Presentation.View.Page;

namespace ZENVONEX.Tests
{
    /// <summary>
    /// Each test builds its own ProgramHarness inside a using block, so every test gets a fresh
    /// gateway process, data file and UI thread, and the build number, mode and selected file
    /// checked here start anew each time.
    /// </summary>
    public class FirmwareTests
    {
        /// <summary>
        /// These flags reach the page manager's private instance field _selectedFilePath, which
        /// Update writes and SelectedFile reads.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Opens the update page, chooses an image of 250 blocks unless file is false, and clicks Update
        /// on the UI thread without waiting.
        /// </summary>
        private static string Update(ProgramHarness program, bool file = true)
        {
            // The page object is fetched before the event is raised because PageSetupEvent runs
            // later through BeginInvoke, and the wait below compares the current page against this
            // same object.
            var page = program.Manager.PageSoftwareUpdate;
            program.Raise("PageSetupEvent", VXPageEvent.SetupSoftwareUpdate, null);
            Assert.True(program.WaitUntil(() => program.Current == page));
            // Every call writes to the same temporary path, so a second Update in one test
            // overwrites the first image with identical bytes.
            string path = Path.Combine(Path.GetTempPath(), "firmware-test.bin");
            // The image is 250 × 128 = 32000 bytes, each (i * 7) cut to 8 bits, so for example i =
            // 40 gives 280, stored as 24.
            File.WriteAllBytes(path, Enumerable.Range(0, 250 * 128).Select(i => (byte)(i * 7)).ToArray());
            // The path is written straight into the manager's field instead of going through the
            // file dialog; with file false the field is left as it was, so Update clicks with no
            // new file chosen.
            if (file) program.OnUi(() => typeof(VXPageManager).GetField("_selectedFilePath", Private)!.SetValue(program.Manager, path));
            // Both version labels are read and joined before the click, since the update may
            // change the page; callers then test each expected version with Contains against the
            // joined text.
            string versions = program.OnUi(() => page.LabelCurrentVersion.Text + ((Label)ProgramHarness.Field(page, "LabelPCVersion")!).Text);
            // Click posts the click and returns at once, so Update returns while the busy and
            // confirm dialogs are still to come, and each caller waits for them itself.
            program.Click(() => page.ButtonUpdate);
            return versions;
        }

        /// <summary>
        /// Waits up to 60 seconds for the confirm dialog, answers OK, and returns its private
        /// _type, which tells a success dialog from a failure dialog.
        /// </summary>
        private static VXConfirmType Confirmed(ProgramHarness program) =>
            (VXConfirmType)ProgramHarness.Field(program.Answer<VXDialogConfirm>(DialogResult.OK, seconds: 60), "_type")!;

        /// <summary>
        /// Read on the UI thread; the tests expect null after a finished update and a path after a
        /// failed prepare or a rejected upload.
        /// </summary>
        private static object? SelectedFile(ProgramHarness program) => program.OnUi(() => ProgramHarness.Field(program.Manager, "_selectedFilePath"));

        [Fact]
        public void UpdateOfAConnectedDevicePreparesRebootsUploadsWithProgressAndReconnectsWithTheNewBuild()
        {
            using var program = new ProgramHarness();
            program.WaitForPage(program.Manager.PageStart);
            // The build is read before the update so that the final check can require exactly one
            // more.
            int build = program.Application.Domain.State.Build;
            string versions = Update(program);
            Assert.Contains(program.Application.Domain.FirmwareVersionString, versions);
            Assert.Contains(program.Application.PCVersionString(), versions);
            // The overlay may not exist yet, hence the null-conditional; requiring a BusyBar value
            // above zero shows progress was reported while the upload was still running, not only
            // once it ended.
            Assert.True(program.WaitUntil(() => program.OnUi(() => VXDialog.Overlay?.LabelAction.Text == VXLanguage.Translate("dialog_busy_firmware")
                && VXDialog.Overlay.BusyBar.Value > 0)), "no upload progress in the busy dialog");
            Assert.Equal(VXConfirmType.FirmwareSuccess, Confirmed(program));
            // The longer 60-second limit covers the reboot and reconnect after the upload.
            program.WaitForPage(program.Manager.PageStart, 60);
            Assert.Equal(build + 1, program.Application.Domain.State.Build);
            // A finished update clears the chosen file.
            Assert.Null(SelectedFile(program));
        }

        [Fact]
        public void DeviceInBootLoaderShowsOnlyTheUpdatePageAndUploadsStraightAway()
        {
            // "--bootloader" goes to the gateway script, which makes the program come up in
            // bootloader mode with the update page as its only page.
            using var program = new ProgramHarness(null, "--bootloader");
            program.WaitForPage(program.Manager.PageSoftwareUpdate);
            Assert.Equal(VXApplicationMode.Bootloader, program.Application.Mode);
            Update(program);
            Assert.Equal(VXConfirmType.FirmwareSuccess, Confirmed(program));
            program.WaitForPage(program.Manager.PageStart, 60);
            Assert.Equal(VXApplicationMode.Connected, program.Application.Mode);
            Assert.Equal(0x0210 + 1, program.Application.Domain.State.Build);   // the stand-in's build, one upload later
        }

        [Fact]
        public void UpdateWithoutFileOnlyAsksForOneAndAFailedPrepareShowsItsErrorAndKeepsTheFile()
        {
            // The whole "reject_firmware" pair is replaced by the "prepare_fails" pair, which
            // keeps the JSON valid without adding a key or comma.
            using var program = new ProgramHarness(json => json.Replace("\"reject_firmware\": false", "\"prepare_fails\": true"));
            program.WaitForPage(program.Manager.PageStart);
            // Update is clicked with no file stored, which should bring up only the select-a-file
            // box.
            Update(program, file: false);
            Form? box = null;
            // The select-a-file box is a plain Form, not a VXDialog, so it is found by its title
            // among the open forms; the assignment inside the lambda keeps it for the steps below.
            Assert.True(program.WaitUntil(() => (box = program.OnUi(() => System.Windows.Forms.Application.OpenForms.Cast<Form>()
                .FirstOrDefault(form => form.Text == "File not selected"))) != null), "no select-a-file message");
            // Setting DialogResult on the modal form closes it, the same as pressing its OK
            // button.
            program.OnUi(() => box!.DialogResult = DialogResult.OK);
            Assert.True(program.WaitUntil(() => program.OnUi(() => !box!.Visible)));
            // No VXDialog opened: without a file, the update stops before any prepare step.
            Assert.False(program.OnUi(() => VXDialog.IsOpen));

            // The same program is used again, this time with the file stored, so the prepare step
            // runs and fails.
            Update(program);
            Assert.Equal(VXConfirmType.PrepareFailed, Confirmed(program));
            Assert.True(program.WaitForMessage("message_error_prepare"));
            program.WaitForPage(program.Manager.PageSoftwareUpdate);
            Assert.Equal(VXApplicationMode.Connected, program.Application.Mode);
            // A failed prepare leaves the chosen file in place, so the user can try again without
            // choosing it anew.
            Assert.NotNull(SelectedFile(program));
        }

        [Fact]
        public void RejectedUploadShowsTheFirmwareErrorAndReconnectsWithTheOldBuild()
        {
            // With reject_firmware set, the gateway refuses the uploaded image.
            using var program = new ProgramHarness(json => json.Replace("\"reject_firmware\": false", "\"reject_firmware\": true"));
            program.WaitForPage(program.Manager.PageStart);
            int build = program.Application.Domain.State.Build;
            Update(program);
            Assert.True(program.WaitForMessage("message_error_firmware_update", 60));
            program.WaitForPage(program.Manager.PageStart, 60);
            // A rejected upload leaves the build unchanged, unlike the one-step increase after a
            // finished upload.
            Assert.Equal(build, program.Application.Domain.State.Build);
            Assert.NotNull(SelectedFile(program));
        }
    }
}
