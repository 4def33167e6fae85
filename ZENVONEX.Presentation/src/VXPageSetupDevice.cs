/*
 * A settings page built from designer-style layout code offers five device actions, each as a
 * button beside a translated description: copy products, repair key, generate key, reboot and
 * factory reset. The constructor builds the controls and passes the caller's handler to both the
 * page and its sub-navigation bar. Initialize must run after construction. It fills in the
 * translated texts and ties each button's colour to its enabled state. Every click becomes a call
 * to the shared handler with a fixed page event and the clicked button as sender.
 */
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Presentation.View.Page;
using ZENVONEX.Presentation.View.Page.Setup;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZENVONEX.Presentation.View
{
    /// <summary>
    /// Builds a WinForms device-management page whose constructor lays out the controls and wires
    /// the click events. It then stores the callback once and gives the same callback to the
    /// sub-navigation bar, so the bar and the buttons report through one channel. Initialize is
    /// called later to apply the dock, the translated strings and the colour rules. Activate only
    /// re-activates the bar, and Deactivate does nothing. All five buttons share one pattern: a
    /// Click method forwards a fixed event enum value and the sender to the callback.
    /// </summary>
    public class VXPageSetupDevice : VXPage
    {
        #region Properties

        private IVXApplication _application;

        /// <summary>
        /// Shared callback that receives every action of this page and of its sub-navigation bar;
        /// when it is null, clicks do nothing.
        /// </summary>
        private Action<VXPageEvent, object> _handler;

        #endregion

        #region Interface components

        /// <summary>
        /// Created in InitializeComponent and docked to the top with a height of 46. It receives
        /// the same handler as the page, so its own events reach the page's caller.
        /// </summary>
        public VXPageSetupSubnavigationBar Subnavigation;

        /// <summary>
        /// Sits at y 56, just below the 46-pixel bar. Its designer text "Device Management" is
        /// shown until Initialize replaces it with a translation.
        /// </summary>
        public Label Header;

        private void ButtonReset_Click(object sender, EventArgs e)
        {
            // The button itself is passed as the event argument, so the receiver can tell which
            // control fired.
            _handler?.Invoke(VXPageEvent.SetupResetFactory, sender);
        }

        /// <summary>
        /// The row panels are added in the order 0, 4, 1, 3, 2. Position comes from the explicit
        /// column and row arguments, so changing the add order does not move any row.
        /// </summary>
        public TableLayoutPanel TableActions;

        private Panel PanelReboot;

        public Label LabelReboot;

        private Panel PanelButtonReboot;

        public Button ButtonReboot;

        private Panel PanelGenerateKey;

        public Label LabelGenerateKey;

        private Panel PanelButtonGenerateKey;

        public Button ButtonGenerateKey;

        private Panel PanelRepairKey;

        public Label LabelRepairKey;

        private Panel PanelButtonRepairKey;

        public Button ButtonRepairKey;

        private Panel PanelReset;

        public Label LabelReset;

        private Panel PanelButtonReset;

        public Button ButtonReset;

        private Panel PanelCopy;

        public Label LabelCopy;

        private Panel PanelButtonCopy;

        public Button ButtonCopy;

        private void ButtonGenerateKey_Click(object sender, EventArgs e)
        {
            // Each button has its own method with one fixed event value. To add an action, add a
            // button, a method like this one and a matching VXPageEvent.
            _handler?.Invoke(VXPageEvent.SetupGenerateKey, sender);
        }

        private void ButtonReboot_Click(object sender, EventArgs e)
        {
            _handler?.Invoke(VXPageEvent.SetupReboot, sender);
        }

        private void ButtonRepairKey_Click(object sender, EventArgs e)
        {
            _handler?.Invoke(VXPageEvent.SetupRepairKey, sender);
        }

        private void ButtonCopy_Click(object sender, EventArgs e)
        {
            _handler?.Invoke(VXPageEvent.SetupCopyProducts, sender);
        }

        #endregion


        /// <summary>
        /// InitializeComponent has to run first, because Subnavigation only exists after it;
        /// calling SetHandler earlier would dereference null.
        /// </summary>
        public VXPageSetupDevice(IVXApplication application, Action<VXPageEvent, object> handler) : base()
        {
            // This must stay first: every field used below and in Initialize is created here, and
            // before this call those fields are still null.
            InitializeComponent();
            _application = application;
            _handler = handler;
            // The bar gets the raw handler argument rather than the field. Both hold the same
            // reference.
            this.Subnavigation.SetHandler(handler);
        }

        public override void Initialize(VXDictionary setup)
        {
            // The designer gives a fixed size of 1056 by 600. The page fills its parent only after
            // this line runs.
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // Highlights the device-management entry so the bar shows which setup page is open.
            this.Subnavigation.SelectButton(this.Subnavigation.ButtonDeviceManagement);

            // The designer placeholder texts such as "label4" and "Button" stay visible until
            // these Translate calls replace them.
            this.Header.Text = VXLanguage.Translate("management_device_header");

            // Each row takes two keys, a text_ key for the label and a button_ key for the
            // caption. Keep that pairing when adding a row.
            this.LabelCopy.Text = VXLanguage.Translate("management_device_text_copy_products");
            this.ButtonCopy.Text = VXLanguage.Translate("management_device_button_copy_products");
            // Enabled buttons are SkyBlue and disabled ones ControlLight; the designer also starts
            // them SkyBlue, matching their initial enabled state. Each call to Initialize
            // subscribes another handler.
            this.ButtonCopy.EnabledChanged += (s, e) => { this.ButtonCopy.BackColor = this.ButtonCopy.Enabled ? System.Drawing.Color.SkyBlue : System.Drawing.SystemColors.ControlLight; };

            this.LabelRepairKey.Text = VXLanguage.Translate("management_device_text_repair");
            this.ButtonRepairKey.Text = VXLanguage.Translate("management_device_button_repair");
            this.ButtonRepairKey.EnabledChanged += (s, e) => { this.ButtonRepairKey.BackColor = this.ButtonRepairKey.Enabled ? System.Drawing.Color.SkyBlue : System.Drawing.SystemColors.ControlLight; };

            this.LabelGenerateKey.Text = VXLanguage.Translate("management_device_text_key");
            this.ButtonGenerateKey.Text = VXLanguage.Translate("management_device_button_key");
            this.ButtonGenerateKey.EnabledChanged += (s, e) => { this.ButtonGenerateKey.BackColor = this.ButtonGenerateKey.Enabled ? System.Drawing.Color.SkyBlue : System.Drawing.SystemColors.ControlLight; };

            // The reset row is filled after generate key but sits in table row 4, below reboot in
            // row 3. The order of these blocks does not affect the layout.
            this.LabelReset.Text = VXLanguage.Translate("management_device_text_reset");
            this.ButtonReset.Text = VXLanguage.Translate("management_device_button_reset");
            this.ButtonReset.EnabledChanged += (s, e) => { this.ButtonReset.BackColor = this.ButtonReset.Enabled ? System.Drawing.Color.SkyBlue : System.Drawing.SystemColors.ControlLight; };

            this.LabelReboot.Text = VXLanguage.Translate("management_device_text_reboot");
            this.ButtonReboot.Text = VXLanguage.Translate("management_device_button_reboot");
            this.ButtonReboot.EnabledChanged += (s, e) => { this.ButtonReboot.BackColor = this.ButtonReboot.Enabled ? System.Drawing.Color.SkyBlue : System.Drawing.SystemColors.ControlLight; };

            // Runs after the texts are set, so the bar is activated on a fully prepared page.
            this.Subnavigation.Activate();
        }

        /// <summary>
        /// Unlike Initialize, this sets no texts and subscribes no events, so it can be called
        /// repeatedly without side effects on the buttons.
        /// </summary>
        public override void Activate()
        {
            // Runs every time the page is shown, so the sub-navigation bar is activated again
            // after other pages.
            this.Subnavigation.Activate();
        }

        /// <summary>
        /// Leaving the page changes nothing: button states, colours and the bar stay as they were.
        /// </summary>
        public override void Deactivate()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, so nothing is touched
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs for both true and false disposing. It disposes the child controls held in
            // Controls, which are not in components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Layout is suspended on every container while properties are set and resumed at the end,
        /// so positions are computed once. TableActions has five rows of 20% each over a height of
        /// 275, which gives 55 pixels per row. Each row panel is 49 high and sits at y 3, 58, 113,
        /// 168 and 223. Rows 0 to 4 hold copy, repair key, generate key, reboot and reset.
        /// </summary>
        private void InitializeComponent()
        {
            this.Subnavigation = new View.Page.Setup.VXPageSetupSubnavigationBar();
            this.Header = new System.Windows.Forms.Label();
            this.TableActions = new System.Windows.Forms.TableLayoutPanel();
            this.PanelCopy = new System.Windows.Forms.Panel();
            this.LabelCopy = new System.Windows.Forms.Label();
            this.PanelButtonCopy = new System.Windows.Forms.Panel();
            this.ButtonCopy = new System.Windows.Forms.Button();
            this.PanelReset = new System.Windows.Forms.Panel();
            this.LabelReset = new System.Windows.Forms.Label();
            this.PanelButtonReset = new System.Windows.Forms.Panel();
            this.ButtonReset = new System.Windows.Forms.Button();
            this.PanelRepairKey = new System.Windows.Forms.Panel();
            this.LabelRepairKey = new System.Windows.Forms.Label();
            this.PanelButtonRepairKey = new System.Windows.Forms.Panel();
            this.ButtonRepairKey = new System.Windows.Forms.Button();
            this.PanelReboot = new System.Windows.Forms.Panel();
            this.LabelReboot = new System.Windows.Forms.Label();
            this.PanelButtonReboot = new System.Windows.Forms.Panel();
            this.ButtonReboot = new System.Windows.Forms.Button();
            this.PanelGenerateKey = new System.Windows.Forms.Panel();
            this.LabelGenerateKey = new System.Windows.Forms.Label();
            this.PanelButtonGenerateKey = new System.Windows.Forms.Panel();
            this.ButtonGenerateKey = new System.Windows.Forms.Button();
            this.TableActions.SuspendLayout();
            this.PanelCopy.SuspendLayout();
            this.PanelButtonCopy.SuspendLayout();
            this.PanelReset.SuspendLayout();
            this.PanelButtonReset.SuspendLayout();
            this.PanelRepairKey.SuspendLayout();
            this.PanelButtonRepairKey.SuspendLayout();
            this.PanelReboot.SuspendLayout();
            this.PanelButtonReboot.SuspendLayout();
            this.PanelGenerateKey.SuspendLayout();
            this.PanelButtonGenerateKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // Subnavigation
            // 
            this.Subnavigation.BackColor = System.Drawing.SystemColors.Control;
            this.Subnavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.Subnavigation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Subnavigation.Location = new System.Drawing.Point(0, 0);
            this.Subnavigation.Name = "Subnavigation";
            this.Subnavigation.Size = new System.Drawing.Size(1056, 46);
            this.Subnavigation.TabIndex = 0;
            // 
            // Header
            // 
            this.Header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Header.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.Header.Location = new System.Drawing.Point(0, 56);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(1040, 47);
            this.Header.TabIndex = 1;
            this.Header.Text = "Device Management";
            this.Header.UseCompatibleTextRendering = true;
            // 
            // TableActions
            // 
            this.TableActions.ColumnCount = 1;
            this.TableActions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableActions.Controls.Add(this.PanelCopy, 0, 0);
            this.TableActions.Controls.Add(this.PanelReset, 0, 4);
            this.TableActions.Controls.Add(this.PanelRepairKey, 0, 1);
            this.TableActions.Controls.Add(this.PanelReboot, 0, 3);
            this.TableActions.Controls.Add(this.PanelGenerateKey, 0, 2);
            this.TableActions.Location = new System.Drawing.Point(3, 100);
            this.TableActions.Name = "TableActions";
            this.TableActions.RowCount = 5;
            this.TableActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableActions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableActions.Size = new System.Drawing.Size(1037, 275);
            this.TableActions.TabIndex = 6;
            // 
            // PanelCopy
            // 
            this.PanelCopy.Controls.Add(this.LabelCopy);
            this.PanelCopy.Controls.Add(this.PanelButtonCopy);
            this.PanelCopy.Location = new System.Drawing.Point(3, 3);
            this.PanelCopy.Name = "PanelCopy";
            this.PanelCopy.Size = new System.Drawing.Size(1029, 49);
            this.PanelCopy.TabIndex = 14;
            // 
            // LabelCopy
            // 
            this.LabelCopy.Location = new System.Drawing.Point(265, 17);
            this.LabelCopy.Name = "LabelCopy";
            this.LabelCopy.Size = new System.Drawing.Size(751, 15);
            this.LabelCopy.TabIndex = 1;
            this.LabelCopy.Text = "label4";
            // 
            // PanelButtonCopy
            // 
            this.PanelButtonCopy.Controls.Add(this.ButtonCopy);
            this.PanelButtonCopy.Location = new System.Drawing.Point(3, 3);
            this.PanelButtonCopy.Name = "PanelButtonCopy";
            this.PanelButtonCopy.Size = new System.Drawing.Size(256, 43);
            this.PanelButtonCopy.TabIndex = 0;
            // 
            // ButtonCopy
            // 
            this.ButtonCopy.AutoSize = true;
            this.ButtonCopy.BackColor = System.Drawing.Color.SkyBlue;
            this.ButtonCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonCopy.FlatAppearance.BorderSize = 0;
            this.ButtonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonCopy.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonCopy.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ButtonCopy.Location = new System.Drawing.Point(0, 0);
            this.ButtonCopy.Margin = new System.Windows.Forms.Padding(10);
            this.ButtonCopy.Name = "ButtonCopy";
            this.ButtonCopy.Size = new System.Drawing.Size(256, 43);
            this.ButtonCopy.TabIndex = 6;
            this.ButtonCopy.Text = "Button";
            this.ButtonCopy.UseVisualStyleBackColor = false;
            this.ButtonCopy.Click += new System.EventHandler(this.ButtonCopy_Click);
            // 
            // PanelReset
            // 
            this.PanelReset.Controls.Add(this.LabelReset);
            this.PanelReset.Controls.Add(this.PanelButtonReset);
            this.PanelReset.Location = new System.Drawing.Point(3, 223);
            this.PanelReset.Name = "PanelReset";
            this.PanelReset.Size = new System.Drawing.Size(1029, 49);
            this.PanelReset.TabIndex = 13;
            // 
            // LabelReset
            // 
            this.LabelReset.Location = new System.Drawing.Point(265, 17);
            this.LabelReset.Name = "LabelReset";
            this.LabelReset.Size = new System.Drawing.Size(751, 15);
            this.LabelReset.TabIndex = 1;
            this.LabelReset.Text = "label2";
            // 
            // PanelButtonReset
            // 
            this.PanelButtonReset.Controls.Add(this.ButtonReset);
            this.PanelButtonReset.Location = new System.Drawing.Point(3, 3);
            this.PanelButtonReset.Name = "PanelButtonReset";
            this.PanelButtonReset.Size = new System.Drawing.Size(256, 43);
            this.PanelButtonReset.TabIndex = 0;
            // 
            // ButtonReset
            // 
            this.ButtonReset.AutoSize = true;
            this.ButtonReset.BackColor = System.Drawing.Color.SkyBlue;
            this.ButtonReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonReset.FlatAppearance.BorderSize = 0;
            this.ButtonReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonReset.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonReset.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ButtonReset.Location = new System.Drawing.Point(0, 0);
            this.ButtonReset.Margin = new System.Windows.Forms.Padding(10);
            this.ButtonReset.Name = "ButtonReset";
            this.ButtonReset.Size = new System.Drawing.Size(256, 43);
            this.ButtonReset.TabIndex = 6;
            this.ButtonReset.Text = "Button";
            this.ButtonReset.UseVisualStyleBackColor = false;
            this.ButtonReset.Click += new System.EventHandler(this.ButtonReset_Click);
            // 
            // PanelRepairKey
            // 
            this.PanelRepairKey.Controls.Add(this.LabelRepairKey);
            this.PanelRepairKey.Controls.Add(this.PanelButtonRepairKey);
            this.PanelRepairKey.Location = new System.Drawing.Point(3, 58);
            this.PanelRepairKey.Name = "PanelRepairKey";
            this.PanelRepairKey.Size = new System.Drawing.Size(1029, 49);
            this.PanelRepairKey.TabIndex = 12;
            // 
            // LabelRepairKey
            // 
            this.LabelRepairKey.Location = new System.Drawing.Point(265, 17);
            this.LabelRepairKey.Name = "LabelRepairKey";
            this.LabelRepairKey.Size = new System.Drawing.Size(751, 15);
            this.LabelRepairKey.TabIndex = 1;
            this.LabelRepairKey.Text = "label4";
            // 
            // PanelButtonRepairKey
            // 
            this.PanelButtonRepairKey.Controls.Add(this.ButtonRepairKey);
            this.PanelButtonRepairKey.Location = new System.Drawing.Point(3, 3);
            this.PanelButtonRepairKey.Name = "PanelButtonRepairKey";
            this.PanelButtonRepairKey.Size = new System.Drawing.Size(256, 43);
            this.PanelButtonRepairKey.TabIndex = 0;
            // 
            // ButtonRepairKey
            // 
            this.ButtonRepairKey.AutoSize = true;
            this.ButtonRepairKey.BackColor = System.Drawing.Color.SkyBlue;
            this.ButtonRepairKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonRepairKey.FlatAppearance.BorderSize = 0;
            this.ButtonRepairKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonRepairKey.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonRepairKey.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ButtonRepairKey.Location = new System.Drawing.Point(0, 0);
            this.ButtonRepairKey.Margin = new System.Windows.Forms.Padding(10);
            this.ButtonRepairKey.Name = "ButtonRepairKey";
            this.ButtonRepairKey.Size = new System.Drawing.Size(256, 43);
            this.ButtonRepairKey.TabIndex = 6;
            this.ButtonRepairKey.Text = "Button";
            this.ButtonRepairKey.UseVisualStyleBackColor = false;
            this.ButtonRepairKey.Click += new System.EventHandler(this.ButtonRepairKey_Click);
            // 
            // PanelReboot
            // 
            this.PanelReboot.Controls.Add(this.LabelReboot);
            this.PanelReboot.Controls.Add(this.PanelButtonReboot);
            this.PanelReboot.Location = new System.Drawing.Point(3, 168);
            this.PanelReboot.Name = "PanelReboot";
            this.PanelReboot.Size = new System.Drawing.Size(1029, 49);
            this.PanelReboot.TabIndex = 10;
            // 
            // LabelReboot
            // 
            this.LabelReboot.Location = new System.Drawing.Point(265, 17);
            this.LabelReboot.Name = "LabelReboot";
            this.LabelReboot.Size = new System.Drawing.Size(751, 15);
            this.LabelReboot.TabIndex = 1;
            this.LabelReboot.Text = "label4";
            // 
            // PanelButtonReboot
            // 
            this.PanelButtonReboot.Controls.Add(this.ButtonReboot);
            this.PanelButtonReboot.Location = new System.Drawing.Point(3, 3);
            this.PanelButtonReboot.Name = "PanelButtonReboot";
            this.PanelButtonReboot.Size = new System.Drawing.Size(256, 43);
            this.PanelButtonReboot.TabIndex = 0;
            // 
            // ButtonReboot
            // 
            this.ButtonReboot.AutoSize = true;
            this.ButtonReboot.BackColor = System.Drawing.Color.SkyBlue;
            this.ButtonReboot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonReboot.FlatAppearance.BorderSize = 0;
            this.ButtonReboot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonReboot.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonReboot.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ButtonReboot.Location = new System.Drawing.Point(0, 0);
            this.ButtonReboot.Margin = new System.Windows.Forms.Padding(10);
            this.ButtonReboot.Name = "ButtonReboot";
            this.ButtonReboot.Size = new System.Drawing.Size(256, 43);
            this.ButtonReboot.TabIndex = 6;
            this.ButtonReboot.Text = "Button";
            this.ButtonReboot.UseVisualStyleBackColor = false;
            this.ButtonReboot.Click += new System.EventHandler(this.ButtonReboot_Click);
            // 
            // PanelGenerateKey
            // 
            this.PanelGenerateKey.Controls.Add(this.LabelGenerateKey);
            this.PanelGenerateKey.Controls.Add(this.PanelButtonGenerateKey);
            this.PanelGenerateKey.Location = new System.Drawing.Point(3, 113);
            this.PanelGenerateKey.Name = "PanelGenerateKey";
            this.PanelGenerateKey.Size = new System.Drawing.Size(1029, 49);
            this.PanelGenerateKey.TabIndex = 9;
            // 
            // LabelGenerateKey
            // 
            this.LabelGenerateKey.Location = new System.Drawing.Point(265, 17);
            this.LabelGenerateKey.Name = "LabelGenerateKey";
            this.LabelGenerateKey.Size = new System.Drawing.Size(751, 15);
            this.LabelGenerateKey.TabIndex = 1;
            this.LabelGenerateKey.Text = "label3";
            // 
            // PanelButtonGenerateKey
            // 
            this.PanelButtonGenerateKey.Controls.Add(this.ButtonGenerateKey);
            this.PanelButtonGenerateKey.Location = new System.Drawing.Point(3, 3);
            this.PanelButtonGenerateKey.Name = "PanelButtonGenerateKey";
            this.PanelButtonGenerateKey.Size = new System.Drawing.Size(256, 43);
            this.PanelButtonGenerateKey.TabIndex = 0;
            // 
            // ButtonGenerateKey
            // 
            this.ButtonGenerateKey.AutoSize = true;
            this.ButtonGenerateKey.BackColor = System.Drawing.Color.SkyBlue;
            this.ButtonGenerateKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonGenerateKey.FlatAppearance.BorderSize = 0;
            this.ButtonGenerateKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonGenerateKey.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.ButtonGenerateKey.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ButtonGenerateKey.Location = new System.Drawing.Point(0, 0);
            this.ButtonGenerateKey.Margin = new System.Windows.Forms.Padding(10);
            this.ButtonGenerateKey.Name = "ButtonGenerateKey";
            this.ButtonGenerateKey.Size = new System.Drawing.Size(256, 43);
            this.ButtonGenerateKey.TabIndex = 6;
            this.ButtonGenerateKey.Text = "Button";
            this.ButtonGenerateKey.UseVisualStyleBackColor = false;
            this.ButtonGenerateKey.Click += new System.EventHandler(this.ButtonGenerateKey_Click);
            // 
            // VXPageSetupDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.TableActions);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.Subnavigation);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VXPageSetupDevice";
            this.Size = new System.Drawing.Size(1056, 600);
            this.TableActions.ResumeLayout(false);
            this.PanelCopy.ResumeLayout(false);
            this.PanelButtonCopy.ResumeLayout(false);
            this.PanelButtonCopy.PerformLayout();
            this.PanelReset.ResumeLayout(false);
            this.PanelButtonReset.ResumeLayout(false);
            this.PanelButtonReset.PerformLayout();
            this.PanelRepairKey.ResumeLayout(false);
            this.PanelButtonRepairKey.ResumeLayout(false);
            this.PanelButtonRepairKey.PerformLayout();
            this.PanelReboot.ResumeLayout(false);
            this.PanelButtonReboot.ResumeLayout(false);
            this.PanelButtonReboot.PerformLayout();
            this.PanelGenerateKey.ResumeLayout(false);
            this.PanelButtonGenerateKey.ResumeLayout(false);
            this.PanelButtonGenerateKey.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
