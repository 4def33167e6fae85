/*
 * Builds a delete confirmation for a scene, a product, or a connection input or output, putting
 * the item's name into the translated texts. The constructor picks the body text by VXDeleteType
 * and replaces the {{delete_name}} token with the name straight away. LocalizeDialog later fills
 * the host's caption and buttons and applies the same replacement to the caption only.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Common;

namespace ZENVONEX.Presentation.View;

public class VXDialogDelete : VXDialogBase
{
    private VXDeleteType _type;
    /// <summary>
    /// Kept so LocalizeDialog can put the name into the caption after construction.
    /// </summary>
    private string _name;

    private IContainer components;
    private Panel Panel;
    private TextBox TextBox;

    public VXDialogDelete(VXDeleteType type, string name)
    {
        InitializeComponent();
        
        _type = type;
        _name = name;

        // Here the body text is set in the constructor, not in LocalizeDialog as VXDialogConfirm
        // does.
        string text = "";
        switch (_type)
        {
            case VXDeleteType.Scene:
                text = VXLanguage.Translate("dialog_delete_scene_text");
                break;
            
            case VXDeleteType.Product:
                text = VXLanguage.Translate("dialog_delete_product_text");
                break;
            
            case VXDeleteType.ConnectionInput:
                text = VXLanguage.Translate("dialog_delete_input_text");
                break;
            
            case VXDeleteType.ConnectionOutput:
                text = VXLanguage.Translate("dialog_delete_output_text");
                break;
        }

        // Every occurrence of the token is replaced; for example, "Delete {{delete_name}}?" with
        // the name "Kitchen" becomes "Delete Kitchen?". A text without the token is shown
        // unchanged, and a null name removes the token.
        TextBox.Text = text.Replace("{{delete_name}}", _name);
    }

    public override void LocalizeDialog(VXDialog dialog)
    {
        string caption = "";

        // A type not listed here leaves the caption empty and the buttons with their previous
        // text.
        switch (_type)
        {
            case VXDeleteType.Scene:
                caption = VXLanguage.Translate("dialog_delete_scene_caption");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_delete_scene_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_delete_scene_action");
                break;
            
            case VXDeleteType.Product:
                caption = VXLanguage.Translate("dialog_delete_product_caption");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_delete_product_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_delete_product_action");
                break;
            
            case VXDeleteType.ConnectionInput:
                caption = VXLanguage.Translate("dialog_delete_input_caption");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_delete_input_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_delete_input_action");
                break;
            
            case VXDeleteType.ConnectionOutput:
                caption = VXLanguage.Translate("dialog_delete_output_caption");
                dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_delete_output_cancel");
                dialog.ButtonAction.Text = VXLanguage.Translate("dialog_delete_output_action");
                break;
        }

        // Only the caption gets the name; the button labels are used as translated.
        dialog.LabelCaption.Text = caption.Replace("{{delete_name}}", _name);
        dialog.ButtonActionEnable();
        dialog.ButtonCancelNormal();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Same layout as the confirm dialog but only 64 pixels high, which leaves a 48-pixel text area
    /// inside the 8-pixel padding.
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
        Panel.Size = new Size(621, 64);
        Panel.TabIndex = 0;

        TextBox.BackColor = SystemColors.ControlLight;
        TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        TextBox.Dock = DockStyle.Fill;
        TextBox.Location = new Point(8, 8);
        TextBox.Margin = new Padding(8);
        TextBox.Multiline = true;
        TextBox.Name = "TextBox";
        TextBox.ReadOnly = true;
        TextBox.Size = new Size(605, 48);
        TextBox.TabIndex = 1;
        TextBox.Text = "jashdfkjhasdf aslkjfh ashf asha sæjhas jfdsah asj fajhf jhsad jashd ajsh asjh fæajfd æjash æjashf æasjf æasjf æjks fæjkhas fd";

        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        Controls.Add(Panel);
        Margin = new Padding(0);
        Name = "VXDialogDelete";
        Size = new Size(621, 64);
        Panel.ResumeLayout(false);
        Panel.PerformLayout();
        ResumeLayout(false);
    }
}
