/*
 * Start page that shows four product cards and turns a click on one into a page event for the
 * handler given by the owner. Initialize sets the caption and each card's fixed mode, and Activate
 * reapplies those modes whenever the page is presented. EnableGateway, EnableBeacon and Disable
 * may be called from any thread: they close an open dialog where needed, then change the caption
 * and card visibility on the given form's thread.
 */
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Domain;
using ZENVONEX.Presentation.View.Common;
using ZENVONEX.Presentation.View.Page;

namespace ZENVONEX.Presentation.View
{
    public partial class VXPageStart : VXPage
    {
        private IVXApplication _application;
        /// <summary>
        /// Receives every card click as an event plus the chosen card mode; the first two cards
        /// send ProductReceive, the last two ProductSearch.
        /// </summary>
        private Action<VXPageEvent, object?> _handler;

        private Color _colorEnable = Color.Black;
        private Color _colorDisable = Color.Black;

        public VXPageStart(IVXApplication application, Action<VXPageEvent, object?> handler)
        {
            InitializeComponent();

            _handler = handler;
            _application = application;
        }

        public override void Initialize(VXDictionary setup)
        {
            Dock = DockStyle.Fill;

            // Both colours fall back to yellow when the setup lacks the key, so the black field
            // defaults last only until Initialize runs.
            _colorEnable = setup.GetColor("start_button/color_enable", Color.Yellow);
            _colorDisable = setup.GetColor("start_button/color_disable", Color.Yellow);

            Caption.Text = VXLanguage.Translate("main_caption");

            Card1.SetMode(VXProductCardMode.KLF200);
            Card2.SetMode(VXProductCardMode.KLF300);
            Card3.SetMode(VXProductCardMode.KLI310);
            Card4.SetMode(VXProductCardMode.NoRemote);

            Card1.Visible = true;
            Card2.Visible = true;
            Card3.Visible = true;
            Card4.Visible = true;
        }

        public override void Activate()
        {
            Card1.SetMode(VXProductCardMode.KLF200);
            Card2.SetMode(VXProductCardMode.KLF300);
            Card3.SetMode(VXProductCardMode.KLI310);
            Card4.SetMode(VXProductCardMode.NoRemote);
        }

        public override void Deactivate()
        {
        }

        public void EnableGateway(Form? form)
        {
            if (VXDialog.IsOpen)
            {
                VXDialog.CloseDialog();
            }

            // Invoke runs the block on the form's UI thread and waits for it; with a null form
            // only the dialog is closed and the page stays unchanged.
            form?.Invoke(() =>
            {
                Caption.Text = VXLanguage.Translate("main_caption");

                Card1.Visible = true;
                Card2.Visible = true;
                Card3.Visible = true;
                Card4.Visible = true;
            });
        }

        public void EnableBeacon(Form? form)
        {
            if (VXDialog.IsOpen)
            {
                VXDialog.CloseDialog();
            }

            form?.Invoke(() =>
            {
                Caption.Text = VXLanguage.Translate("main_caption_beacon");

                // With all four cards hidden only the caption remains, so no product can be picked
                // until EnableGateway or Initialize shows them again.
                Card1.Visible = false;
                Card2.Visible = false;
                Card3.Visible = false;
                Card4.Visible = false;
            });
        }

        public void Disable(Form? form)
        {
            // Only the caption is reset here; card visibility stays as the last Enable call left
            // it.
            form?.Invoke(() =>
            {
                Caption.Text = VXLanguage.Translate("main_caption");
            });
        }

        private void Card1_Click(object sender, EventArgs e)
        {
            _handler?.Invoke(VXPageEvent.ProductReceive, VXProductCardMode.KLF200);
        }

        private void Card2_Click(object sender, EventArgs e)
        {
            _handler?.Invoke(VXPageEvent.ProductReceive, VXProductCardMode.KLF300);
        }

        private void Card3_Click(object sender, EventArgs e)
        {            
            _handler?.Invoke(VXPageEvent.ProductSearch, VXProductCardMode.KLI310);
        }

        private void Card4_Click(object sender, EventArgs e)
        {
            _handler?.Invoke(VXPageEvent.ProductSearch, VXProductCardMode.NoRemote);
        }
    }
}
