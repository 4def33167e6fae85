/*
 * Hosts one modal dialog at a time and keeps the owner, dialog, content, overlay and progress
 * timer in static fields that every call shares. OpenDialog runs on the owner's UI thread. It
 * replaces any overlay, builds a VXDialog around the content, sizes and places it, and blocks in
 * ShowDialog. It then closes the overlay and reports the result to the handler. OpenBusyDialog
 * shows an overlay with a busy bar instead, and the progress methods drive that bar. CloseDialog
 * marshals onto the owner's thread and ends either one.
 */
using ZENVONEX.Common;

namespace ZENVONEX.Presentation.View
{
    public partial class VXDialog : Form
    {
        /// <summary>
        /// Each Open call replaces the overlay stored here, so only the most recent dialog, content
        /// and overlay are reachable.
        /// </summary>
        private static Form? _owner = null;
        private static VXDialog? _dialog = null;
        private static VXDialogBase? _content = null;
        private static VXDialogOverlay? _overlay = null;

        private const int DIALOG_OFFSET = 50;
        /// <summary>
        /// The heights of the fixed header and footer rows. The content height plus these two gives
        /// the dialog's client height.
        /// </summary>
        private static int _heightTop;
        private static int _heightBottom;
        /// <summary>
        /// Static and never reset by OpenDialog, so the enabled state carries over between dialogs
        /// until a ButtonAction method sets it.
        /// </summary>
        private static bool _actionEnable = true;
        private static System.Threading.Timer? _progressTimer = null;
        /// <summary>
        /// Set by CloseDialog while a dialog is open. OpenDialog clears it before showing and turns
        /// the result into Abort when it is set.
        /// </summary>
        private static bool _forcedClose = false;

        /// <summary>
        ///  Returns the dialogue.
        /// </summary>
        public static VXDialog? Dialog
        {
            get { return _dialog; }
        }

        /// <summary>
        /// Returns the content.
        /// </summary>
        public static VXDialogBase? Content
        {
            get { return _content; }
        }

        /// <summary>
        /// Returns the overlay.
        /// </summary>
        public static VXDialogOverlay? Overlay
        {
            get { return _overlay; }
        }

        /// <summary>
        /// Returns true if the dialogue is open.
        /// </summary>
        public static bool IsOpen
        {
            // The static reference outlives the using block in OpenDialog, so a disposed dialog
            // counts as closed.
            get { return (_dialog != null) && !_dialog.IsDisposed; }
        }

        public VXDialog()
        {
            InitializeComponent();
            // Captured here so SetContentSize can add them. Both rows are 42 pixels absolute in
            // the layout.
            _heightTop = (int)PanelLayout.RowStyles[0].Height;
            _heightBottom = (int)PanelLayout.RowStyles[2].Height;
        }

        /// <summary>
        /// Opens a dialog with content. On close, handler is invoked with content and result; casting to specific type for clicked button in the handler.
        /// </summary>
        public static void OpenDialog(Form owner, VXDialogBase content, Action<VXDialogBase?, DialogResult>? handler)
        {
            // Without an owner there is no thread to invoke on, so nothing happens and the handler
            // is never called.
            if (owner == null)
                return;

            // owner is main window
            _owner = owner;

            _forcedClose = false;

            // currently dialog content
            _content = content;
            _content.Dock = DockStyle.Top;

            // Invoke runs the body on the owner's UI thread and returns only after the dialog has
            // closed and the handler has run.
            _owner.Invoke(() => {
                // Drops any busy overlay and progress timer first, so the dialog gets a fresh
                // overlay with its busy bar hidden.
                CloseOverlay();
                ClearProgressTimeout();

                // create dialog overlay
                _overlay = new VXDialogOverlay(owner, "");
                _overlay.BusyBar.Visible = false;
                _overlay.SyncPosition();
                _overlay.Show(_owner);

                // show dialog...
                using (_dialog = new VXDialog())
                {
                    // do modal translations (text and buttons)
                    _content.LocalizeDialog(_dialog);

                    // add dialog content to the content panel
                    _dialog.ContentPanel.Controls.Add(_content);

                    // execute
                    _dialog.TopMost = true;
                    // Sized a second time once the form is on screen, using the row heights as
                    // laid out then.
                    _dialog.Shown += (_, __) => {
                        ResizeDialog();
                    };

                    // resize on open
                    ResizeDialog();

                    // Blocks until a button or CloseDialog ends the dialog. The handler below runs
                    // inside the using block, before the dialog and its child content are
                    // disposed.
                    var result = _dialog.ShowDialog();
                    if (_forcedClose)
                    {
                        // A close from CloseDialog is reported as Abort whatever DialogResult the
                        // form held, so handlers can tell it apart from Cancel.
                        result = DialogResult.Abort;
                    }

                    // close dialog overlay
                    CloseOverlay();

                    // call handler to return end result
                    handler?.Invoke(_content, result);
                }
            });
        }

        /// <summary>
        /// Sets the client height to content plus header and footer rows, then centres the dialog
        /// horizontally on the owner, DIALOG_OFFSET below its top edge. For example, content 300
        /// tall with 42-pixel rows gives 384; an owner at X 100 and 1000 wide with a 527-wide
        /// dialog gives x = 100 + 500 - 263 = 337.
        /// </summary>
        private static void ResizeDialog()
        {
            if (_dialog != null && _content != null && _owner != null)
            {
                // resize content panel
                _heightTop = (int)_dialog.PanelLayout.RowStyles[0].Height;
                _heightBottom = (int)_dialog.PanelLayout.RowStyles[2].Height;
                var totalHeight = _content.Height + _heightTop + _heightBottom;
                _dialog.ClientSize = new Size(_dialog.ClientSize.Width, totalHeight);
                _dialog.ContentPanel.ClientSize = new Size(_dialog.ClientSize.Width, totalHeight);

                // move into window center
                var ownerLocation = _owner.Location;
                int x = ownerLocation.X + _owner.Width / 2 - _dialog.Width / 2;
                int y = ownerLocation.Y + DIALOG_OFFSET;
                _dialog.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Display or update busy dialog...
        /// </summary>
        public static void OpenBusyDialog(Form owner, string action)
        {
            if (owner == null)
                return;

            // An existing overlay, whether from an earlier busy call or an open dialog, is reused
            // and only its text changes.
            if (_overlay != null && !_overlay.IsDisposed)
            {
                _overlay.ShowText(action);
                return;
            }

            _owner = owner;
            // Unlike OpenDialog, this returns as soon as the overlay is shown; CloseDialog ends
            // it.
            _owner.Invoke(() => {
                CloseOverlay();
                ClearProgressTimeout();

                // create dialog overlay
                _overlay = new VXDialogOverlay(owner, action);
                _overlay.BusyBar.Visible = true;
                _overlay.SyncPosition();
                _overlay.Show(_owner);
            });
        }

        /// <summary>
        /// Updates the busy dialog progress bar (0-100)..
        /// </summary>
        public static void SetProgressBusyDialog(int value)
        {
            // Copied to a local so the queued action still has an overlay if another call clears
            // _overlay first.
            var overlay = _overlay;
            if (overlay != null)
            {
                // Invoke marshals the update onto the UI thread, because SetProgressTimeout calls
                // this from a thread-pool timer callback.
                _owner?.Invoke(new Action(() =>
                {
                    overlay.BusyBar.Style = ProgressBarStyle.Continuous;
                    // Switches from marquee to a filling bar. Out-of-range values are clamped, so
                    // 120 shows 100.
                    overlay.BusyBar.Value = Math.Min(Math.Max(value, 0), 100);
                }));
            }
        }

        /// <summary>
        /// Starts a timer which updates the busy dialogue until it has exceeded seconds.
        /// </summary>
        public static void SetProgressTimeout(int seconds)
        {
            // Counts elapsed seconds. The first callback fires at once and then once a second, so
            // with seconds = 4 the bar reads 25, 50, 75, 100 and the timer disposes itself on the
            // fourth tick. A countdown still running is stopped first, and the timer starts only
            // once it is stored, so a tick always disposes its own timer.
            int tick = 0;
            System.Threading.Timer? timer = null;
            _progressTimer?.Dispose();

            _progressTimer = timer = new System.Threading.Timer(_ =>
            {
                ++tick;
                SetProgressBusyDialog((int)(100.0f * tick / seconds));
                if (tick >= seconds)
                {
                    timer?.Dispose();
                    if (_progressTimer == timer) _progressTimer = null;
                }
            },
                state: null,
                dueTime: System.Threading.Timeout.InfiniteTimeSpan,
                period: TimeSpan.FromSeconds(1.0f)
            );
            timer.Change(TimeSpan.Zero, TimeSpan.FromSeconds(1.0f));
        }


        /// <summary>
        /// Aborts the timer which updates the busy dialogue.
        /// </summary>
        public static void ClearProgressTimeout()
        {
            // Change(-1, -1) stops further callbacks before disposal. The bar then returns to
            // marquee style, undoing SetProgressBusyDialog's switch to Continuous.
            _progressTimer?.Change(-1, -1);
            _progressTimer?.Dispose();
            _progressTimer = null;
            // restore marquee style
            var overlay = _overlay;
            if (overlay != null)
            {
                _owner?.Invoke(new Action(() =>
                {
                    overlay.BusyBar.Style = ProgressBarStyle.Marquee;
                }));
            }
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        public static void CloseDialog()
        {
            // forced close?
            if (_dialog != null && !_dialog.IsDisposed)
            {
                // Only a close while a dialog is open is marked, so OpenDialog reports Abort.
                _forcedClose = true;
            }

            // Closing the dialog ends ShowDialog in OpenDialog. The overlay is closed here too, so
            // a busy overlay with no dialog also goes away.
            _owner?.Invoke(new Action(() =>
            {
                _dialog?.Close();
                _overlay?.Close();
                _overlay?.Dispose();
                _overlay = null;
            }));
        }

        /// <summary>
        /// Cancel button - standard appearance.
        /// </summary>
        public void ButtonCancelNormal()
        {
            ButtonCancel.FlatAppearance.BorderSize = 1;
            ButtonCancel.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Checks for a disposed overlay, so it can run both before opening and after ShowDialog
        /// returns, even once CloseDialog has cleared the overlay.
        /// </summary>
        private static void CloseOverlay()
        {
            if (_overlay != null && !_overlay.IsDisposed)
            {
                _overlay.Close();
                _overlay.Dispose();
                _overlay = null;
            }
        }

        /// <summary>
        /// Cancel button - highlighted in blue.
        /// </summary>
        public void ButtonCancelBlue()
        {
            ButtonCancel.FlatAppearance.BorderSize = 0;
            ButtonCancel.BackColor = Color.SkyBlue;
        }

        /// <summary>
        /// Action Button - standard highlighted.
        /// </summary>
        public void ButtonActionEnable()
        {
            ButtonAction.BackColor = Color.Red;
            _actionEnable = true;
        }

        /// <summary>
        /// Action Button - disabled.
        /// </summary>
        public void ButtonActionDisable()
        {
            ButtonAction.BackColor = Color.LightGray;
            _actionEnable = false;
        }

        /// <summary>
        /// Resize dialog...
        /// </summary>
        public void SetContentSize(int contentSize)
        {
            // Uses the row heights captured by the constructor. With 42-pixel rows, contentSize
            // 300 sets Height to 384.
            this.Height = _heightTop + contentSize + _heightBottom;
        }

        /// <summary>
        /// Resyncs the overlay to the parent window.
        /// </summary>
        public void UpdatePosition()
        {
            // Sizes the overlay to the owner's client area and places it at the client origin in
            // screen coordinates.
            if (_overlay != null && _owner != null)
            {
                _overlay.Size = _owner.ClientSize;
                _overlay.Location = _owner.PointToScreen(Point.Empty);
            }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // The hidden close picture and Cancel both report Cancel, so handlers cannot tell them
            // apart.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ButtonAction_Click(object sender, EventArgs e)
        {
            // While the action button is disabled, clicks are ignored and the dialog stays open.
            if (_actionEnable)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        const int WM_NCLBUTTONDOWN = 0xA1;
        const int HTCAPTION = 0x2;
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        private void LabelCaption_MouseDown(object sender, MouseEventArgs argument)
        {
            if (argument.Button == MouseButtons.Left)
            {
                // Releasing mouse capture and sending WM_NCLBUTTONDOWN with HTCAPTION makes
                // Windows treat the press on the caption label as a title-bar press, so dragging
                // the label moves the dialog.
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        private void VXDialog_Shown(object sender, EventArgs e)
        {
        }
    }
}
