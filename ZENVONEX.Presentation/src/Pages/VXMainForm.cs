/*
 * Main window that hosts the navigation bar and the page area in one fixed-size table panel and
 * keeps that panel horizontally centred in the client area. The constructor hands the window,
 * language, navigation bar and panel to the page manager in that order, and once the window is
 * shown the start page is presented with its plain caption before the manager is reset.
 */
using ZENVONEX.Application;
using ZENVONEX.Presentation.View.Common;
using ZENVONEX.Infrastructure.Utils;
using ZENVONEX.Presentation.View.Page;

namespace ZENVONEX.Presentation.View.Pages
{
    public partial class VXMainForm : Form
    {
        private readonly IVXApplication _application;
        private readonly IVXPageManager _pageManager;

        public VXMainForm(IVXApplication application, IVXPageManager pageManager, IVXJsonSerializer serializer)
        {
            Font = SystemFonts.IconTitleFont;

            InitializeComponent();

            _application = application;
            _pageManager = pageManager;

            this.AutoScaleMode = AutoScaleMode.Dpi;

            this.PerformAutoScale();
            this.Text += $" v{_application.PCVersionString()} - commissioning tool";

            Resize += new EventHandler(VXMainForm_Resize);
            Load += new EventHandler(VXMainForm_Load);

            // Docking is switched off so that CenterTableLayoutPanel can place and size the panel
            // itself.
            LayoutPanel.Dock = DockStyle.None;

            _pageManager.InitializeSetup(this);
            _pageManager.InitializeLanguage(_application.Language);
            _pageManager.InitializeNavigation(NavigationBar);
            _pageManager.InitializePages(LayoutPanel);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this.Invoke(() =>
            {
                _pageManager.PresentPage(_pageManager.PageStart);
                _pageManager.PageStart.Disable(this);
            });
            _pageManager.Reset();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            VXMessage.Stop();

            base.OnFormClosing(e);
        }

        private void VXMainForm_Load(object? sender, EventArgs e)
        {
            CenterTableLayoutPanel();
        }

        private void VXMainForm_Resize(object? sender, EventArgs e)
        {
            CenterTableLayoutPanel();
        }

        private void CenterTableLayoutPanel()
        {
            // x uses the width before clamping: a 1300-wide client gives (1300-1050)/2 = 125; a
            // 900-wide one gives -75, and since the designer's minimum keeps the width at 1050,
            // the panel overflows evenly on both sides.
            int x = (ClientSize.Width - LayoutPanel.Width) / 2;

            LayoutPanel.Location = new Point(x, 0);

            LayoutPanel.Width = Math.Min(ClientSize.Width, LayoutPanel.MaximumSize.Width > 0 ? LayoutPanel.MaximumSize.Width : ClientSize.Width);
            LayoutPanel.Height = Math.Min(ClientSize.Height, LayoutPanel.MaximumSize.Height > 0 ? LayoutPanel.MaximumSize.Height : ClientSize.Height);
        }
        private Size APP_SIZE = new Size(1100, 800);

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }
    }
}
