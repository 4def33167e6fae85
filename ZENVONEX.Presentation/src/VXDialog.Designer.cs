namespace ZENVONEX.Presentation.View
{
    partial class VXDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VXDialog));
            PanelLayout = new TableLayoutPanel();
            PanelHeader = new TableLayoutPanel();
            ButtonClose = new PictureBox();
            LabelCaption = new Label();
            PanelFooter = new Panel();
            ButtonCancel = new Button();
            ButtonAction = new Button();
            ContentPanel = new Panel();
            PanelLayout.SuspendLayout();
            PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ButtonClose).BeginInit();
            PanelFooter.SuspendLayout();
            SuspendLayout();
            // 
            // PanelLayout
            // 
            PanelLayout.BackColor = SystemColors.Window;
            PanelLayout.ColumnCount = 1;
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            PanelLayout.Controls.Add(PanelHeader, 0, 0);
            PanelLayout.Controls.Add(PanelFooter, 0, 2);
            PanelLayout.Controls.Add(ContentPanel, 0, 1);
            PanelLayout.Dock = DockStyle.Fill;
            PanelLayout.Location = new Point(0, 0);
            PanelLayout.Name = "PanelLayout";
            PanelLayout.RowCount = 3;
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
            PanelLayout.Size = new Size(525, 480);
            PanelLayout.TabIndex = 0;
            // 
            // PanelHeader
            // 
            PanelHeader.ColumnCount = 2;
            PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42F));
            PanelHeader.Controls.Add(ButtonClose, 1, 0);
            PanelHeader.Controls.Add(LabelCaption, 0, 0);
            PanelHeader.Dock = DockStyle.Fill;
            PanelHeader.Location = new Point(3, 3);
            PanelHeader.Name = "PanelHeader";
            PanelHeader.RowCount = 1;
            PanelHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelHeader.Size = new Size(519, 36);
            PanelHeader.TabIndex = 1;
            // 
            // ButtonClose
            // 
            ButtonClose.Dock = DockStyle.Fill;
            ButtonClose.Image = (Image)resources.GetObject("ButtonClose.Image");
            ButtonClose.Location = new Point(480, 0);
            ButtonClose.Margin = new Padding(3, 0, 3, 0);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new Size(36, 36);
            ButtonClose.SizeMode = PictureBoxSizeMode.StretchImage;
            ButtonClose.TabIndex = 29;
            ButtonClose.TabStop = false;
            ButtonClose.Visible = false;
            ButtonClose.Click += ButtonClose_Click;
            // 
            // LabelCaption
            // 
            LabelCaption.AutoSize = true;
            LabelCaption.Dock = DockStyle.Fill;
            LabelCaption.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelCaption.Location = new Point(3, 0);
            LabelCaption.Name = "LabelCaption";
            LabelCaption.Padding = new Padding(4, 0, 0, 0);
            LabelCaption.Size = new Size(471, 36);
            LabelCaption.TabIndex = 1;
            LabelCaption.Text = "label1";
            LabelCaption.TextAlign = ContentAlignment.MiddleLeft;
            LabelCaption.MouseDown += LabelCaption_MouseDown;
            // 
            // PanelFooter
            // 
            PanelFooter.Controls.Add(ButtonCancel);
            PanelFooter.Controls.Add(ButtonAction);
            PanelFooter.Dock = DockStyle.Fill;
            PanelFooter.Location = new Point(3, 441);
            PanelFooter.Name = "PanelFooter";
            PanelFooter.Size = new Size(519, 36);
            PanelFooter.TabIndex = 0;
            // 
            // ButtonCancel
            // 
            ButtonCancel.BackColor = Color.Transparent;
            ButtonCancel.FlatAppearance.BorderSize = 0;
            ButtonCancel.FlatStyle = FlatStyle.Flat;
            ButtonCancel.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ButtonCancel.Location = new Point(185, 4);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(91, 28);
            ButtonCancel.TabIndex = 1;
            ButtonCancel.Text = "button2";
            ButtonCancel.UseVisualStyleBackColor = false;
            ButtonCancel.Click += ButtonCancel_Click;
            // 
            // ButtonAction
            // 
            ButtonAction.BackColor = Color.LightGray;
            ButtonAction.FlatAppearance.BorderSize = 0;
            ButtonAction.FlatStyle = FlatStyle.Flat;
            ButtonAction.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ButtonAction.ForeColor = Color.White;
            ButtonAction.Location = new Point(282, 4);
            ButtonAction.Name = "ButtonAction";
            ButtonAction.Size = new Size(234, 28);
            ButtonAction.TabIndex = 0;
            ButtonAction.Text = "button1";
            ButtonAction.UseVisualStyleBackColor = false;
            ButtonAction.Click += ButtonAction_Click;
            // 
            // ContentPanel
            // 
            ContentPanel.AutoScroll = true;
            ContentPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ContentPanel.Dock = DockStyle.Fill;
            ContentPanel.Location = new Point(0, 42);
            ContentPanel.Margin = new Padding(0);
            ContentPanel.Name = "ContentPanel";
            ContentPanel.Size = new Size(525, 396);
            ContentPanel.TabIndex = 2;
            // 
            // VXDialog
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(525, 480);
            ControlBox = false;
            Controls.Add(PanelLayout);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VXDialog";
            StartPosition = FormStartPosition.Manual;
            Shown += VXDialog_Shown;
            PanelLayout.ResumeLayout(false);
            PanelHeader.ResumeLayout(false);
            PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ButtonClose).EndInit();
            PanelFooter.ResumeLayout(false);
            ResumeLayout(false);
        }

        private TableLayoutPanel PanelLayout;
        private Panel PanelFooter;
        private TableLayoutPanel PanelHeader;
        public Label LabelCaption;
        public Button ButtonCancel;
        public Button ButtonAction;
        public PictureBox ButtonClose;
        private Panel ContentPanel;
    }
}
