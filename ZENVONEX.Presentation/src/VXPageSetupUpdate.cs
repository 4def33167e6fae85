/*
 * Displays the device firmware and PC software versions and turns the two button clicks into page
 * events for the handler given at construction, so the page itself never reads or sends a file.
 * Initialize runs once for layout, texts and button colouring, then calls Activate. Activate
 * refreshes the header, the version labels and the subnavigation state each time the page is
 * shown. Deactivate hides the upload and download panels and resets the file label.
 */
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Presentation.View.Page;
using ZENVONEX.Presentation.View.Page.Setup;

namespace ZENVONEX.Presentation.View;

public partial class VXPageSetupUpdate : VXPage {
    
    private IVXApplication _application;
    /// <summary>
    /// Callback that receives every page event; the subnavigation bar is given the same callback,
    /// so its buttons report through the same route.
    /// </summary>
    private Action<VXPageEvent, object> _handler;

    public VXPageSetupUpdate(IVXApplication application, Action<VXPageEvent, object> handler) {
        InitializeComponent();
        _application = application;
        _handler = handler;
        Subnavigation.SetHandler(handler);
    }
    
    public override void Initialize(VXDictionary setup) {
        Dock = DockStyle.Fill;
        PanelDownload.Visible = false;
        PanelUpload.Visible = false;
        Subnavigation.SelectButton(Subnavigation.ButtonSoftwareUpdate);
        
        LabelFileSelected.Text = VXLanguage.Translate("management_software_text_file");
        ButtonSelectFile.Text = VXLanguage.Translate("management_software_button_file");
        ButtonSelectFile.EnabledChanged += (s, e) => {
            // Enabled shows SkyBlue and disabled shows ControlLight, so the colour always matches
            // the Enabled state.
            ButtonSelectFile.BackColor = (s as Button)?.Enabled == true ?
                Color.SkyBlue : SystemColors.ControlLight;
        };
        ButtonUpdate.Text = VXLanguage.Translate("management_software_button_update");
        ButtonUpdate.EnabledChanged += (s, e) => {
            ButtonUpdate.BackColor = (s as Button)?.Enabled == true ?
                Color.Red : SystemColors.ControlLight;
        };
        // Calling Activate here fills the labels before the page is first shown.
        Activate();
    }

    public override void Activate() {
        Header.Text = _application?.Mode == VXApplicationMode.Connected
            ? VXLanguage.Translate("management_software_header")
            : VXLanguage.Translate("management_software_header_forced");
        
        // If _application is null, Replace gets a null value and just removes the placeholder.
        LabelCurrentVersion.Text = VXLanguage.Translate("management_software_version").Replace("{{version_firmware}}", _application?.Domain.FirmwareVersionString);
        LabelPCVersion.Text = VXLanguage.Translate("management_software_version_pc").Replace("{{version_pc}}", _application?.PCVersionString());
        LabelNewVersion.Text = VXLanguage.Translate("management_software_text_update").Replace("{{version_firmware_new}}", "");
        // Device management stays clickable only while a device is connected.
        Subnavigation.ButtonDeviceManagement.Enabled = _application?.Mode == VXApplicationMode.Connected;
        Subnavigation.Activate();
    }

    public override void Deactivate() {
        // Invoke runs the reset on the UI thread and waits for it, so callers on other threads can
        // use Deactivate.
        Invoke(() => {
            PanelUpload.Visible = false;
            PanelDownload.Visible = false;
            LabelFileSelected.Text = VXLanguage.Translate("management_software_text_file");
        });
    }
    
    private void ButtonSelectFile_Click(object sender, EventArgs e) {
        // The clicked button is the event payload.
        _handler?.Invoke(VXPageEvent.SetupSelectFile, sender);
    }
    
    private void ButtonUpdate_Click(object sender, EventArgs e) {
        _handler?.Invoke(VXPageEvent.SetupUploadFile, _application.Mode);
    }
}
