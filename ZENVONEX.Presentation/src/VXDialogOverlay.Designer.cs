using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVONEX.Presentation.View {
    partial class VXDialogOverlay {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The owner lives on, so its events let go of this overlay.
            if (disposing && _owner != null) {
                _owner.LocationChanged -= OwnerChanged;
                _owner.SizeChanged -= OwnerChanged;
                _owner.ClientSizeChanged -= OwnerChanged;
                try { UnsubscribeDpiChanged(); } catch (TypeLoadException) { }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.BusyBar = new System.Windows.Forms.ProgressBar();
            this.LabelAction = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BusyBar
            // 
            this.BusyBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BusyBar.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.BusyBar.Location = new System.Drawing.Point(129, 505);
            this.BusyBar.Margin = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.BusyBar.Name = "BusyBar";
            this.BusyBar.Size = new System.Drawing.Size(493, 23);
            this.BusyBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.BusyBar.TabIndex = 1;
            this.BusyBar.Value = 50;
            this.BusyBar.Click += new System.EventHandler(this.BusyBar_Click);
            // 
            // LabelAction
            // 
            this.LabelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelAction.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelAction.Location = new System.Drawing.Point(12, 274);
            this.LabelAction.Name = "LabelAction";
            this.LabelAction.Size = new System.Drawing.Size(726, 219);
            this.LabelAction.TabIndex = 2;
            this.LabelAction.Text = "Please stand by";
            this.LabelAction.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // VXDialogOverlay
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(750, 557);
            this.Controls.Add(this.LabelAction);
            this.Controls.Add(this.BusyBar);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Name = "VXDialogOverlay";
            this.Text = "VXDialogOverlay";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Form _owner;
        public System.Windows.Forms.ProgressBar BusyBar;
        public System.Windows.Forms.Label LabelAction;

        public VXDialogOverlay(System.Windows.Forms.Form owner, string action) {
            InitializeComponent();
            _owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.SkyBlue;
            Opacity = 0.5;
            TopMost = false;
            Owner = _owner;
            Size = _owner.ClientSize;
            Location = owner.PointToScreen(Point.Empty);
            _owner.LocationChanged += OwnerChanged;
            _owner.SizeChanged += OwnerChanged;
            _owner.ClientSizeChanged += OwnerChanged;
            SyncOnDpiChanged();
            this.Shown += (_, __) => SyncPosition();
            // Configuring BusyBar just to have steady animation
            BusyBar.Style = ProgressBarStyle.Marquee;
            BusyBar.Maximum = 100;
            SetMarqueeSpeed(BusyBar, 10);
            _action = action;
            LabelAction.Text = _action;
        }

        private string _action = "";

        public void ShowCode(int code) {
            _owner?.Invoke(new Action(() => {
                LabelAction.Text = _action + " (code:" + code + ")";
            }));
        }

        public void ShowText(string text) {
            _owner?.Invoke(new Action(() => {
                _action = text;
                LabelAction.Text = _action;
            }));
        }

        // Mono's Windows Forms has no DpiChanged event; there the call fails to load its type
        // and the overlay goes without the two DPI handlers.
        private void SyncOnDpiChanged() {
            try { SubscribeDpiChanged(); } catch (TypeLoadException) { }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SubscribeDpiChanged() {
            _owner.DpiChanged += OwnerChanged;
            // Sync for this overlay form
            this.DpiChanged += (_, __) => SyncPosition();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UnsubscribeDpiChanged() {
            _owner.DpiChanged -= OwnerChanged;
        }

        private void OwnerChanged(object sender, EventArgs e) => SyncPosition();

        public void SyncPosition() {
            if (_owner != null) {
                this.Size = _owner.ClientSize;
                Location = _owner.PointToScreen(Point.Empty);
            }
        }

        const int PBM_SETMARQUEE = 0x400 + 10;

        static void SetMarqueeSpeed(ProgressBar bar, int speed) {
            SendMessage(bar.Handle, PBM_SETMARQUEE, 1, speed);
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        private void BusyBar_Click(object sender, EventArgs e) {

        }
    }
}
