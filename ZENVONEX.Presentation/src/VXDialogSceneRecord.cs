/*
 * Collects a scene name while a recording runs. The action button stays disabled from
 * LocalizeDialog onward until SceneAccepted has been called and the trimmed name is not empty.
 * Both SceneAccepted and every edit of the text box go through TextBoxSceneName_TextChanged, which
 * checks both conditions again.
 */
using System;

namespace ZENVONEX.Presentation.View {
    public partial class VXDialogSceneRecord : VXDialogBase {
        /// <summary>
        /// Trimmed, so a name of only spaces gives an empty string.
        /// </summary>
        public string SceneName {
            get {
                return GetSceneName();
            }
        }
        public VXDialogSceneRecord() {
            InitializeComponent();
            ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            ProgressBar.MarqueeAnimationSpeed = 30;
            ProgressBar.ForeColor = System.Drawing.Color.SkyBlue;
            LabelStep1.Text = ZENVONEX.Common.VXLanguage.Translate("dialog_record_scene_step_1");
            LabelStep2.Text = ZENVONEX.Common.VXLanguage.Translate("dialog_record_scene_step_2");
            TextBoxSceneName.Text = "";
        }

        /// <summary>
        /// Null until LocalizeDialog runs; until then the null-conditional calls below leave the
        /// buttons unchanged.
        /// </summary>
        private VXDialog _dialog;
        private bool _sceneAccepted = false;

        public override void LocalizeDialog(VXDialog dialog) {
            _dialog = dialog;
            dialog.LabelCaption.Text = ZENVONEX.Common.VXLanguage.Translate("dialog_record_scene_caption");
            dialog.ButtonCancel.Text = ZENVONEX.Common.VXLanguage.Translate("dialog_record_scene_cancel");
            dialog.ButtonAction.Text = ZENVONEX.Common.VXLanguage.Translate("dialog_record_scene_action");
            dialog.ButtonCancelNormal();
            dialog.ButtonActionDisable();
        }

        /// <summary>
        /// A name may already have been typed, so the check is run here by hand; without it the
        /// button would stay disabled until the next edit.
        /// </summary>
        public void SceneAccepted() {
            _sceneAccepted = true;
            TextBoxSceneName_TextChanged(this, new EventArgs());
        }

        private string GetSceneName() {
            return TextBoxSceneName.Text.Trim();
        }

        /// <summary>
        /// Example: after acceptance, " Evening " trims to "Evening" (length 7) and enables the
        /// button; "   " trims to length 0 and disables it.
        /// </summary>
        private void TextBoxSceneName_TextChanged(object sender, EventArgs e) {
            if (_sceneAccepted && SceneName.Length > 0) {
                _dialog?.ButtonActionEnable();
            } else {
                _dialog?.ButtonActionDisable();
            }
        }
    }
}
