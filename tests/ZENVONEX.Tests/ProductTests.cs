/*
 * The product jobs through the page manager's own handlers against the stand-in: receive, search,
 * the product list's filters, inline rename, wink, one-way and delete, with the failure branches
 * the pages handle (no remote, nothing found, no contact).
 */
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using ZENVONEX.Common;
using ZENVONEX.Presentation.View;
using ZENVONEX.Presentation.View.Common;
using ZENVONEX.Presentation.View.Page;

namespace ZENVONEX.Tests
{
    /// <summary>
    /// The tests either build their data file with WithProducts, which opens the program on the
    /// product page, or use a plain ProgramHarness that opens on the start page when no products
    /// are present.
    /// </summary>
    public class ProductTests
    {
        // The stand-in starts with the remote's three products (indexes 0..2) plus the given ones.
        private static ProgramHarness WithProducts(string more = "")
        {
            // The lazy, Singleline regex captures the "remote" array up to the first newline
            // followed by two spaces and "]"; `more` is spliced in before that closing bracket,
            // and the result replaces the empty "products" array, so the device starts with the
            // remote's products followed by any extras.
            var program = new ProgramHarness(json => json.Replace("\"products\": []", "\"products\": " +
                Regex.Match(json, "\"remote\": (\\[.*?\\n  \\])", RegexOptions.Singleline).Groups[1].Value.Replace("\n  ]", more + "\n  ]")));
            // With products present, Reset leaves the program on the product page, not the start
            // page.
            program.WaitForPage(program.Manager.PageProduct);
            return program;
        }

        /// <summary>
        /// Only VXPageProductLine controls count as rows; any other controls in PanelProductList
        /// are skipped.
        /// </summary>
        private static List<VXPageProductLine> Rows(ProgramHarness program) => program.OnUi(() =>
            ((TableLayoutPanel)ProgramHarness.Field(program.Manager.PageProduct, "PanelProductList")!).Controls.OfType<VXPageProductLine>().ToList());

        /// <summary>
        /// Rows is called inside OnUi, so its own Invoke is already on the UI thread and WinForms
        /// runs it directly.
        /// </summary>
        private static List<string> Names(ProgramHarness program) => program.OnUi(() => Rows(program).Select(row => row.LabelName.Text).ToList());


        private static void EndEdit(ProgramHarness program, VXTextInput input, string? text)
        {
            // The edit opens through a posted handler, so the input's ReadOnly flag is polled
            // until it turns false.
            Assert.True(program.WaitUntil(() => program.OnUi(() => !input.ReadOnly)), "the edit never opened");
            program.OnUi(() =>
            {
                // A null text leaves the input as it was, which is how the rename test ends an
                // edit without any change.
                if (text != null) input.Text = text;
                // The private EndInput is called directly instead of simulating a key press.
                typeof(VXTextInput).GetMethod("EndInput", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(input, new object[] { false });
            });
        }

        [Fact]
        public void ReceiveCopiesTheRemotesProductsOrTellsThereIsNoRemote()
        {
            using (var program = new ProgramHarness())
            {
                program.WaitForPage(program.Manager.PageStart);
                // The card mode is passed to the handler as the event argument.
                program.Raise("PageProductEvent", VXPageEvent.ProductReceive, VXProductCardMode.KLF200);
                program.Answer<VXDialogRemote>(DialogResult.OK);
                program.WaitForPage(program.Manager.PageProduct);
                Assert.Equal(new[] { "Roller shutter kitchen", "Venetian blind office", "Window bathroom" }, Names(program));
                // Receiving also brings in the device's scenes; the sample data holds exactly one.
                Assert.Single(program.Application.Domain.SceneList);
                // Settle waits until the page is idle again, so no device answer is still arriving
                // when the form is closed by Dispose.
                program.Settle();
            }
            // With remote_available false the receive has no source, so the no-remote error
            // appears and the program goes back to the start page.
            using (var program = new ProgramHarness(json => json.Replace("\"remote_available\": true", "\"remote_available\": false")))
            {
                program.WaitForPage(program.Manager.PageStart);
                program.Raise("PageProductEvent", VXPageEvent.ProductReceive, VXProductCardMode.KLF300);
                program.Answer<VXDialogRemote>(DialogResult.OK);
                Assert.True(program.WaitForMessage("message_error_no_remote"));
                program.WaitForPage(program.Manager.PageStart);
                // Nothing was received, so the product list stays empty.
                Assert.Empty(program.Application.Domain.ProductList);
            }
        }

        [Fact]
        public void SearchAddsWhatItFindsOrWarnsWhenNothingIsFound()
        {
            using (var program = WithProducts())
            {
                program.Raise("PageProductEvent", VXPageEvent.ProductSearch, VXProductCardMode.Search);
                program.Answer<VXDialogRemote>(DialogResult.OK);
                // The list starts with three products and the search finds two more; the failure
                // text lists whatever names are present.
                Assert.True(program.WaitUntil(() => Names(program).Count == 5), string.Join(", ", Names(program)));
                // Products that are found are added after the three existing rows, in the order
                // shown.
                Assert.Equal(new[] { "Awning terrace", "Light hall" }, Names(program).Skip(3));
                program.Settle();
            }
            // The same lazy, Singleline pattern empties the "search" array, so the search finds
            // nothing.
            using (var program = new ProgramHarness(json => Regex.Replace(json, "\"search\": \\[.*?\\n  \\]", "\"search\": []", RegexOptions.Singleline)))
            {
                program.WaitForPage(program.Manager.PageStart);
                program.Raise("PageProductEvent", VXPageEvent.ProductSearch, VXProductCardMode.NoRemote);
                program.Answer<VXDialogRemote>(DialogResult.OK);
                Assert.True(program.WaitForMessage("message_warning_no_products"));
                program.WaitForPage(program.Manager.PageStart);
            }
        }

        [Fact]
        public void ListNamesUnnamedProductsAndNarrowsByTypeAndSearchText()
        {
            // The extra product has an empty name, so the list has to make up a display name for
            // it.
            using var program = WithProducts(",\n    {\"address\": 7, \"type\": 2, \"name\": \"\"}");
            // The expected name is product 0's translated type name, trimmed; the test expects the
            // unnamed product to show that text followed by " 2".
            string shutter = VXLanguage.Translate("product_type_" + program.Application.Domain.ProductWithIndex(0).Type.ToString().ToLower()).Trim();
            Assert.Equal(new[] { "Roller shutter kitchen", "Venetian blind office", "Window bathroom", shutter + " 2" }, Names(program));

            var page = program.Manager.PageProduct;
            // The rows are kept from before the filter so the test can check that the rebuilt list
            // disposes them.
            var rows = Rows(program);
            // Checking the filter line whose Filter equals product 0's type narrows the list to
            // that type, which the test expects to leave the kitchen shutter and the unnamed
            // product.
            program.OnUi(() => ((TableLayoutPanel)ProgramHarness.Field(page, "PanelFilterList")!).Controls.OfType<VXPageProductFilterLine>()
                .First(line => line.Filter == program.Application.Domain.ProductWithIndex(0).Type).Checked = true);
            Assert.Equal(new[] { "Roller shutter kitchen", shutter + " 2" }, Names(program));
            Assert.All(rows, row => Assert.True(row.IsDisposed, "a replaced row was kept"));

            var search = (VXTextInput)ProgramHarness.Field(page, "InputSearch")!;
            // InputSearch_Click is invoked directly to open the search input for editing.
            program.OnUi(() => typeof(VXPageProduct).GetMethod("InputSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(page, new object?[] { search, EventArgs.Empty }));
            // "KITCHEN" in capitals still matches "Roller shutter kitchen", so the search ignores
            // case; the type filter remains active alongside it.
            EndEdit(program, search, "KITCHEN");
            Assert.Equal(new[] { "Roller shutter kitchen" }, Names(program));

            // Clearing the search brings back the list narrowed only by the type filter, not the
            // full list.
            program.OnUi(() => typeof(VXPageProduct).GetMethod("ButtonClearSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(page, new object?[] { search, EventArgs.Empty }));
            Assert.Equal(new[] { "Roller shutter kitchen", shutter + " 2" }, Names(program));
        }

        [Fact]
        public void RenameSendsAChangedNameAndRestoresAnUnchangedOne()
        {
            using var program = WithProducts();
            // Row 1 is "Venetian blind office".
            var row = Rows(program)[1];

            program.Raise("PageProductEvent", VXPageEvent.ProductEdit, row);
            // Ending the edit without a change puts the original name back in the label.
            EndEdit(program, row.LabelName, null);
            Assert.Equal("Venetian blind office", program.OnUi(() => row.LabelName.Text));

            program.Raise("PageProductEvent", VXPageEvent.ProductEdit, row);
            EndEdit(program, row.LabelName, "Blind study");
            // The rename reaches the device asynchronously, so the test polls the domain until the
            // new name appears.
            Assert.True(program.WaitUntil(() => program.Application.Domain.ProductWithIndex(1).ProductName == "Blind study"));
            Assert.Equal("Blind study", program.OnUi(() => row.LabelName.Text));
            program.Settle();
        }

        [Fact]
        public void WinkShowsTheNotice()
        {
            using var program = WithProducts();
            program.Raise("PageProductEvent", VXPageEvent.ProductWink, 0);
            Assert.True(program.WaitForMessage("message_notice_wink"));
            program.Settle();
        }

        [Fact]
        public void OneWayOpensTheRemoteDialogOrTellsOfNoContact()
        {
            using var program = WithProducts();
            // Product 0 is reachable: after the confirm, the remote dialog follows.
            program.Raise("PageProductEvent", VXPageEvent.ProductOneWay, 0);
            program.Answer<VXDialogConfirm>(DialogResult.OK);
            program.Answer<VXDialogRemote>(DialogResult.OK);

            // The stand-in's data file puts product 2 out of reach.
            program.Raise("PageProductEvent", VXPageEvent.ProductOneWay, 2);
            // For product 2 the confirm is followed by the no-contact error instead of the remote
            // dialog.
            program.Answer<VXDialogConfirm>(DialogResult.OK);
            Assert.True(program.WaitForMessage("message_error_no_contact"));
            program.Settle();
        }

        [Fact]
        public void DeleteRemovesTheProductAndReloadsTheList()
        {
            using var program = WithProducts();
            program.Raise("PageProductEvent", VXPageEvent.ProductDelete, 1);
            VXDialogOverlay? overlay = null;
            // The overlay is captured while the dialog is still open, because afterwards
            // VXDialog.Overlay may no longer point to it.
            program.Answer<VXDialogDelete>(DialogResult.OK, dialog => overlay = VXDialog.Overlay);
            Assert.True(program.WaitUntil(() => Names(program).Count == 2));
            program.Settle();
            Assert.Equal(new[] { "Roller shutter kitchen", "Window bathroom" }, Names(program));
            // The deleted index is gone from the domain as well as from the list.
            Assert.Null(program.Application.Domain.ProductWithIndex(1));

            // The dialog's closed overlay no longer follows the main window.
            var size = program.OnUi(() => overlay!.Size);
            // Growing the main form by 20 × 20 pixels would resize an overlay that still followed
            // it; the captured one must keep its size.
            program.OnUi(() => program.Form.Size += new System.Drawing.Size(20, 20));
            Assert.Equal(size, program.OnUi(() => overlay!.Size));
        }
    }
}
