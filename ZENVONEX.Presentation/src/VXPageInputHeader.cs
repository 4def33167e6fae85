/*
 * Builds a fixed-height column header for the list of configured input connections, then replaces
 * each designer placeholder label text with a translated column title.
 */
using ZENVONEX.Common;

namespace ZENVONEX.Presentation.View
{
    public partial class VXPageInputHeader : UserControl
    {
        public VXPageInputHeader()
        {
            // Must run first, because the labels assigned below are created here.
            InitializeComponent();
            // Stretches to the parent's width; the designer pins the height to 32.
            Dock = DockStyle.Fill;

            LabelInput.Text = VXLanguage.Translate("connection_input_input");
            LabelAction.Text = VXLanguage.Translate("connection_input_action");
            LabelName.Text = VXLanguage.Translate("connection_input_name");
            LabelType.Text = VXLanguage.Translate("connection_input_type");
            LabelChannel.Text = VXLanguage.Translate("connection_input_channel");
            LabelOutput.Text = VXLanguage.Translate("dialog_output_output");
            LabelSilentMode.Text = VXLanguage.Translate("connection_input_silent_mode");
            LabelEdit.Text = VXLanguage.Translate("connection_input_edit");
            LabelDelete.Text = VXLanguage.Translate("connection_input_delete");
        }

        private void PanelHeader_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
