/*
 * Fills a shared dialog host with a confirmation or notice chosen by a VXConfirmType. Caption,
 * body text and button labels all come from VXLanguage.Translate keys picked for each type. The
 * constructor only builds the controls and stores the type. The host later calls LocalizeDialog,
 * which writes the caption into the host's label and the body into this control's read-only text
 * box. Types that ask a question keep both buttons, while the failure and success notices hide
 * Cancel and keep only the action button.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Common;

namespace ZENVONEX.Presentation.View;

/// <summary>
/// User control shown inside a VXDialog; one instance serves a single confirm type for its whole
/// life.
/// </summary>
public class VXDialogConfirm : VXDialogBase
{
    /// <summary>
    /// Assigned only in the constructor and read by LocalizeDialog to pick the texts.
    /// </summary>
    private VXConfirmType _type;

    private IContainer components;
    private Panel Panel;
    private TextBox TextBox;
    
    public VXDialogConfirm(VXConfirmType type)
    {
        // Runs before anything else so TextBox exists by the time LocalizeDialog writes to it.
        InitializeComponent();

        _type = type;
    }
    
    /// <summary>
    /// Must be called after construction because it reads _type and fills TextBox; it receives the
    /// host so it can set the host's caption label and both buttons.
    /// </summary>
    public override void LocalizeDialog(VXDialog dialog)
    {
        string caption = "";
        string text = "";

        // Both buttons are made visible before the switch, so only the notice cases below hide
        // Cancel, and a Cancel hidden earlier on the same host does not stay hidden.
        dialog.ButtonCancel.Visible = true;
        dialog.ButtonAction.Visible = true;
        
        // A type not listed here leaves caption and text empty and leaves the button labels as
        // they were.
        switch (_type)
        {
            case VXConfirmType.DeleteDeviceData:
                caption = VXLanguage.Translate("dialog_confirm_delete_device_data_caption");
                text = VXLanguage.Translate("dialog_confirm_delete_device_data_text");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_confirm_delete_device_data_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_confirm_delete_device_data_action");
                break;

            case VXConfirmType.ResetFactorySettings:
                caption = VXLanguage.Translate("dialog_confirm_reset_factory_caption");
                text = VXLanguage.Translate("dialog_confirm_reset_factory_text");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_confirm_reset_factory_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_confirm_reset_factory_action");
                break;
            
            case VXConfirmType.RepairKey:
                caption = VXLanguage.Translate("dialog_confirm_repair_key_caption");
                text = VXLanguage.Translate("dialog_confirm_repair_key_text");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_confirm_repair_key_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_confirm_repair_key_action");
                break;

            case VXConfirmType.GenerateKey:
                caption = VXLanguage.Translate("dialog_confirm_new_system_key_caption");
                text = VXLanguage.Translate("dialog_confirm_new_system_key_text");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_confirm_new_system_key_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_confirm_new_system_key_action");
                break;

            case VXConfirmType.RebootDevice:
                caption = VXLanguage.Translate("dialog_confirm_reboot_caption");
                text = VXLanguage.Translate("dialog_confirm_reboot_text");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_confirm_reboot_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_confirm_reboot_action");
                break;

            case VXConfirmType.CopyProducts:
                caption = VXLanguage.Translate("dialog_confirm_copy_products_caption");
                text = VXLanguage.Translate("dialog_confirm_copy_products_text");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_confirm_copy_products_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_confirm_copy_products_action");
                break;

            case VXConfirmType.OneWay:
                caption = VXLanguage.Translate("dialog_one_way_product_caption");
                text = VXLanguage.Translate("dialog_one_way_product_text");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_one_way_product_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_one_way_product_action");
                break;
            
            // From here on the cases are one-button notices: Cancel is hidden and only the action
            // button gets a label.
            case VXConfirmType.PrepareFailed:
                caption = VXLanguage.Translate("dialog_error_prepare_caption");
                text = VXLanguage.Translate("dialog_error_prepare_text");
                dialog.ButtonCancel.Visible = false;
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_error_prepare_action");
                break;

            case VXConfirmType.FirmwareSuccess:
                caption = VXLanguage.Translate("dialog_firmware_ok_caption");
                text = VXLanguage.Translate("dialog_firmware_ok_text");
                dialog.ButtonCancel.Visible = false;
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_firmware_ok_action");
                break;
            
            case VXConfirmType.ScenePrepareFailed:
                caption = VXLanguage.Translate("dialog_record_prepare_failed_caption");
                text = VXLanguage.Translate("dialog_record_prepare_failed_text");
                dialog.ButtonCancel.Visible = false;
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_record_prepare_failed_action");
                break;

            case VXConfirmType.SceneRecordFailed:
                caption = VXLanguage.Translate("dialog_record_failed_caption");
                text = VXLanguage.Translate("dialog_record_failed_text");
                dialog.ButtonCancel.Visible = false;
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_record_failed_action");
                break;
        }

        // The caption goes to the host's label, while the body stays in this control's own text
        // box.
        dialog.LabelCaption.Text = caption;
        TextBox.Text = text;
        
        // Called for every type, including the notices whose Cancel button was hidden above.
        dialog.ButtonCancelNormal();
        dialog.ButtonActionEnable();
    }

    /// <summary>
    /// Disposes the components container only on an explicit dispose, then hands over to the base
    /// dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a panel that fills the control with 8-pixel padding and holds a borderless,
    /// read-only, multiline text box that fills it; the box is 621 − 16 = 605 wide and 108 − 16 =
    /// 92 high, designed at 96 DPI and scaled by DPI.
    /// </summary>
    private void InitializeComponent()
    {
        Panel = new Panel();
        TextBox = new TextBox();
        Panel.SuspendLayout();
        SuspendLayout();

        Panel.BackColor = SystemColors.ControlLight;
        Panel.Controls.Add(TextBox);
        Panel.Dock = DockStyle.Fill;
        Panel.Location = new Point(0, 0);
        Panel.Margin = new Padding(8);
        Panel.Name = "Panel";
        Panel.Padding = new Padding(8);
        Panel.Size = new Size(621, 108);
        Panel.TabIndex = 0;

        TextBox.BackColor = SystemColors.ControlLight;
        TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        TextBox.Dock = DockStyle.Fill;
        TextBox.Location = new Point(8, 8);
        TextBox.Margin = new Padding(8);
        TextBox.Multiline = true;
        TextBox.Name = "TextBox";
        TextBox.ReadOnly = true;
        TextBox.Size = new Size(605, 92);
        TextBox.TabIndex = 1;
        TextBox.Text = "jashdfkjhasdf aslkjfh ashf asha sæjhas jfdsah asj fajhf jhsad jashd ajsh asjh fæajfd æjash æjashf æasjf æasjf æjks fæjkhas fd";

        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        Controls.Add(Panel);
        Margin = new Padding(0);
        Name = "VXDialogConfirm";
        Size = new Size(621, 108);
        Panel.ResumeLayout(false);
        Panel.PerformLayout();
        ResumeLayout(false);
    }
}
