/*
 * Fills the shared dialog frame with the texts for one product-card mode. The constructor only
 * stores the mode. LocalizeDialog is later called with the hosting VXDialog and does the work: it
 * passes the mode to the card, then picks translation keys for the header, the body, the caption
 * and both buttons. Every branch calls ButtonCancelNormal, and the method always ends by calling
 * ButtonActionEnable.
 */
using ZENVONEX.Common;

namespace ZENVONEX.Presentation.View {
    public partial class VXDialogRemote : VXDialogBase {
        /// <summary>
        /// InitializeComponent has to run before LocalizeDialog, because that method writes to
        /// Card, Header and LabelText.
        /// </summary>
        public VXDialogRemote(VXProductCardMode mode, VXDictionary setup) {
            InitializeComponent();
            _mode = mode;
        }

        /// <summary>
        /// Set once in the constructor; the same value chooses both the card mode and the set of
        /// translation keys.
        /// </summary>
        private VXProductCardMode _mode;

        /// <summary>
        /// Changes this control and the dialog passed in; calling it again applies the same texts
        /// again.
        /// </summary>
        public override void LocalizeDialog(VXDialog dialog) {
            Card.SetMode(_mode);
            // Visibility is reset first so that every mode except OneWay shows Cancel, even if it
            // was hidden before.
            dialog.ButtonCancel.Visible = true;
            switch (_mode) {
                // KLF200, KLF300 and KLI310 share the header, caption and button keys; only the
                // body key differs, ending in _1_1, _1_2 and _1_3.
                case VXProductCardMode.KLF200:
                    Header.Text = VXLanguage.Translate("dialog_copy_product_header_1");
                    LabelText.Text = VXLanguage.Translate("dialog_copy_product_card_text_1_1");
                    dialog.LabelCaption.Text = VXLanguage.Translate("dialog_copy_product_caption");
                    dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_copy_product_cancel");
                    dialog.ButtonAction.Text = VXLanguage.Translate("dialog_copy_product_action");
                    dialog.ButtonCancelNormal();
                    break;
                case VXProductCardMode.KLF300:
                    Header.Text = VXLanguage.Translate("dialog_copy_product_header_1");
                    LabelText.Text = VXLanguage.Translate("dialog_copy_product_card_text_1_2");
                    dialog.LabelCaption.Text = VXLanguage.Translate("dialog_copy_product_caption");
                    dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_copy_product_cancel");
                    dialog.ButtonAction.Text = VXLanguage.Translate("dialog_copy_product_action");
                    dialog.ButtonCancelNormal();
                    break;
                case VXProductCardMode.KLI310:
                    Header.Text = VXLanguage.Translate("dialog_copy_product_header_1");
                    LabelText.Text = VXLanguage.Translate("dialog_copy_product_card_text_1_3");
                    dialog.LabelCaption.Text = VXLanguage.Translate("dialog_copy_product_caption");
                    dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_copy_product_cancel");
                    dialog.ButtonAction.Text = VXLanguage.Translate("dialog_copy_product_action");
                    dialog.ButtonCancelNormal();
                    break;
                // NoRemote takes search keys for the header, caption and action, but the copy key
                // _1_4 for the body and the copy label for Cancel.
                case VXProductCardMode.NoRemote:
                    Header.Text = VXLanguage.Translate("dialog_search_product_header_1");
                    LabelText.Text = VXLanguage.Translate("dialog_copy_product_card_text_1_4");
                    dialog.LabelCaption.Text = VXLanguage.Translate("dialog_search_product_caption");
                    dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_copy_product_cancel");
                    dialog.ButtonAction.Text = VXLanguage.Translate("dialog_search_product_action");
                    dialog.ButtonCancelNormal();
                    break;
                case VXProductCardMode.Search:
                    Header.Text = VXLanguage.Translate("dialog_search_product_header_1");
                    LabelText.Text = VXLanguage.Translate("dialog_search_product_header_2");
                    dialog.LabelCaption.Text = VXLanguage.Translate("dialog_search_product_caption");
                    dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_search_product_cancel");
                    dialog.ButtonAction.Text = VXLanguage.Translate("dialog_search_product_action");
                    dialog.ButtonCancelNormal();
                    break;
                // OneWay still sets a Cancel text, then hides the button, so the action button is
                // the only choice shown.
                case VXProductCardMode.OneWay:
                    Header.Text = VXLanguage.Translate("dialog_confirm_one_way_header_1");
                    LabelText.Text = VXLanguage.Translate("dialog_confirm_one_way_header_2");
                    dialog.LabelCaption.Text = VXLanguage.Translate("dialog_confirm_one_way_caption");
                    dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_confirm_one_way_cancel");
                    dialog.ButtonCancel.Visible = false;
                    dialog.ButtonAction.Text = VXLanguage.Translate("dialog_confirm_one_way_action");
                    dialog.ButtonCancelNormal();
                    break;
                case VXProductCardMode.Copy:
                    Header.Text = VXLanguage.Translate("dialog_copy_product_header_1");
                    LabelText.Text = VXLanguage.Translate("dialog_copy_product_header_2");
                    dialog.LabelCaption.Text = VXLanguage.Translate("dialog_copy_product_caption");
                    dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_copy_product_cancel");
                    dialog.ButtonAction.Text = VXLanguage.Translate("dialog_copy_product_action");
                    dialog.ButtonCancelNormal();
                    break;
            }
            // Runs for every mode. If a value matches no case, Header and LabelText keep their
            // earlier or designer texts ("TEXT", "label1"), yet the action button is still enabled.
            dialog.ButtonActionEnable();
        }
    }
}
