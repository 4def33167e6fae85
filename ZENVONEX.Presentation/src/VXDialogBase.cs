/*
 * A base for controls hosted in VXDialog. OpenDialog docks the content at the top, calls
 * LocalizeDialog once on the new dialog before it is shown, and passes the content back to the
 * close handler.
 */
namespace ZENVONEX.Presentation.View
{
    /// <summary>
    /// Base class for dialog content user controls. Works with VXDialog.
    /// Cancel and the close (X) give DialogResult.Cancel. Caller compares result to OK to detect
    /// confirm.
    /// </summary>
    public partial class VXDialogBase : UserControl
    {
        /// <summary>
        /// Initializes the dialogue.
        /// </summary>
        public VXDialogBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called once before showing the dialog. Override to set the caption and button texts.
        /// </summary>
        public virtual void LocalizeDialog(VXDialog dialog)
        {
        }
    }
}
