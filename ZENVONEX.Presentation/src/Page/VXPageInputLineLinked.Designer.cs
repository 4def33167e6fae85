namespace ZENVONEX.Presentation.View.Page
{
    partial class VXPageInputLineLinked
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VXPageInputLineLinked));
            PanelLayout = new System.Windows.Forms.TableLayoutPanel();
            PanelLayoutOutput = new System.Windows.Forms.TableLayoutPanel();
            LabelOutput1 = new System.Windows.Forms.Label();
            LabelOutput2 = new System.Windows.Forms.Label();
            ImageLInk = new System.Windows.Forms.PictureBox();
            PanelLayoutInput = new System.Windows.Forms.TableLayoutPanel();
            LabelInput1 = new System.Windows.Forms.Label();
            LabelInput2 = new System.Windows.Forms.Label();
            PanelLayoutAction = new System.Windows.Forms.TableLayoutPanel();
            LabelAction1 = new System.Windows.Forms.Label();
            LabelAction2 = new System.Windows.Forms.Label();
            LabelName = new System.Windows.Forms.Label();
            LabelType = new System.Windows.Forms.Label();
            ComboBoxChannel = new System.Windows.Forms.ComboBox();
            SilentMode = new Common.VXCheckBox();
            ButtonSetup = new System.Windows.Forms.PictureBox();
            ButtonDelete = new System.Windows.Forms.PictureBox();
            PanelLayout.SuspendLayout();
            PanelLayoutOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ImageLInk).BeginInit();
            PanelLayoutInput.SuspendLayout();
            PanelLayoutAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ButtonSetup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ButtonDelete).BeginInit();
            SuspendLayout();
            // 
            // PanelLayout
            // 
            PanelLayout.ColumnCount = 10;
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            PanelLayout.Controls.Add(PanelLayoutOutput, 2, 0);
            PanelLayout.Controls.Add(ImageLInk, 0, 0);
            PanelLayout.Controls.Add(PanelLayoutInput, 1, 0);
            PanelLayout.Controls.Add(PanelLayoutAction, 3, 0);
            PanelLayout.Controls.Add(LabelName, 4, 0);
            PanelLayout.Controls.Add(LabelType, 5, 0);
            PanelLayout.Controls.Add(ComboBoxChannel, 6, 0);
            PanelLayout.Controls.Add(SilentMode, 7, 0);
            PanelLayout.Controls.Add(ButtonSetup, 8, 0);
            PanelLayout.Controls.Add(ButtonDelete, 9, 0);
            PanelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelLayout.Location = new System.Drawing.Point(0, 0);
            PanelLayout.Margin = new System.Windows.Forms.Padding(0);
            PanelLayout.Name = "PanelLayout";
            PanelLayout.RowCount = 1;
            PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            PanelLayout.Size = new System.Drawing.Size(1050, 60);
            PanelLayout.TabIndex = 0;
            PanelLayout.Paint += PanelLayout_Paint;
            // 
            // PanelLayoutOutput
            // 
            PanelLayoutOutput.ColumnCount = 1;
            PanelLayoutOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelLayoutOutput.Controls.Add(LabelOutput1, 0, 0);
            PanelLayoutOutput.Controls.Add(LabelOutput2, 0, 1);
            PanelLayoutOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelLayoutOutput.Location = new System.Drawing.Point(60, 0);
            PanelLayoutOutput.Margin = new System.Windows.Forms.Padding(0);
            PanelLayoutOutput.Name = "PanelLayoutOutput";
            PanelLayoutOutput.RowCount = 2;
            PanelLayoutOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelLayoutOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelLayoutOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            PanelLayoutOutput.Size = new System.Drawing.Size(70, 60);
            PanelLayoutOutput.TabIndex = 28;
            // 
            // LabelOutput1
            // 
            LabelOutput1.AutoEllipsis = true;
            LabelOutput1.Dock = System.Windows.Forms.DockStyle.Fill;
            LabelOutput1.Font = new System.Drawing.Font("Segoe UI", 9F);
            LabelOutput1.Location = new System.Drawing.Point(0, 0);
            LabelOutput1.Margin = new System.Windows.Forms.Padding(0);
            LabelOutput1.Name = "LabelOutput1";
            LabelOutput1.Size = new System.Drawing.Size(70, 30);
            LabelOutput1.TabIndex = 1;
            LabelOutput1.Text = "label1";
            LabelOutput1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabelOutput1.UseCompatibleTextRendering = true;
            // 
            // LabelOutput2
            // 
            LabelOutput2.AutoEllipsis = true;
            LabelOutput2.Dock = System.Windows.Forms.DockStyle.Fill;
            LabelOutput2.Font = new System.Drawing.Font("Segoe UI", 9F);
            LabelOutput2.Location = new System.Drawing.Point(0, 30);
            LabelOutput2.Margin = new System.Windows.Forms.Padding(0);
            LabelOutput2.Name = "LabelOutput2";
            LabelOutput2.Size = new System.Drawing.Size(70, 30);
            LabelOutput2.TabIndex = 2;
            LabelOutput2.Text = "label1";
            LabelOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabelOutput2.UseCompatibleTextRendering = true;
            // 
            // ImageLInk
            // 
            ImageLInk.Anchor = System.Windows.Forms.AnchorStyles.None;
            ImageLInk.Image = (System.Drawing.Image)resources.GetObject("ImageLInk.Image");
            ImageLInk.Location = new System.Drawing.Point(4, 5);
            ImageLInk.Name = "ImageLInk";
            ImageLInk.Size = new System.Drawing.Size(22, 50);
            ImageLInk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            ImageLInk.TabIndex = 12;
            ImageLInk.TabStop = false;
            // 
            // PanelLayoutInput
            // 
            PanelLayoutInput.ColumnCount = 1;
            PanelLayoutInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelLayoutInput.Controls.Add(LabelInput1, 0, 0);
            PanelLayoutInput.Controls.Add(LabelInput2, 0, 1);
            PanelLayoutInput.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelLayoutInput.Location = new System.Drawing.Point(30, 0);
            PanelLayoutInput.Margin = new System.Windows.Forms.Padding(0);
            PanelLayoutInput.Name = "PanelLayoutInput";
            PanelLayoutInput.RowCount = 2;
            PanelLayoutInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelLayoutInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelLayoutInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            PanelLayoutInput.Size = new System.Drawing.Size(30, 60);
            PanelLayoutInput.TabIndex = 0;
            // 
            // LabelInput1
            // 
            LabelInput1.AutoEllipsis = true;
            LabelInput1.AutoSize = true;
            LabelInput1.Dock = System.Windows.Forms.DockStyle.Fill;
            LabelInput1.Font = new System.Drawing.Font("Segoe UI", 9F);
            LabelInput1.Location = new System.Drawing.Point(3, 0);
            LabelInput1.Name = "LabelInput1";
            LabelInput1.Size = new System.Drawing.Size(24, 30);
            LabelInput1.TabIndex = 1;
            LabelInput1.Text = "label1";
            LabelInput1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabelInput1.UseCompatibleTextRendering = true;
            // 
            // LabelInput2
            // 
            LabelInput2.AutoEllipsis = true;
            LabelInput2.Dock = System.Windows.Forms.DockStyle.Fill;
            LabelInput2.Font = new System.Drawing.Font("Segoe UI", 9F);
            LabelInput2.Location = new System.Drawing.Point(3, 30);
            LabelInput2.Name = "LabelInput2";
            LabelInput2.Size = new System.Drawing.Size(24, 30);
            LabelInput2.TabIndex = 2;
            LabelInput2.Text = "label1";
            LabelInput2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabelInput2.UseCompatibleTextRendering = true;
            // 
            // PanelLayoutAction
            // 
            PanelLayoutAction.ColumnCount = 1;
            PanelLayoutAction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelLayoutAction.Controls.Add(LabelAction1, 0, 0);
            PanelLayoutAction.Controls.Add(LabelAction2, 0, 1);
            PanelLayoutAction.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelLayoutAction.Location = new System.Drawing.Point(130, 0);
            PanelLayoutAction.Margin = new System.Windows.Forms.Padding(0);
            PanelLayoutAction.Name = "PanelLayoutAction";
            PanelLayoutAction.RowCount = 2;
            PanelLayoutAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelLayoutAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelLayoutAction.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            PanelLayoutAction.Size = new System.Drawing.Size(120, 60);
            PanelLayoutAction.TabIndex = 27;
            // 
            // LabelAction1
            // 
            LabelAction1.AutoEllipsis = true;
            LabelAction1.Dock = System.Windows.Forms.DockStyle.Fill;
            LabelAction1.Font = new System.Drawing.Font("Segoe UI", 9F);
            LabelAction1.Location = new System.Drawing.Point(3, 0);
            LabelAction1.Name = "LabelAction1";
            LabelAction1.Size = new System.Drawing.Size(114, 30);
            LabelAction1.TabIndex = 1;
            LabelAction1.Text = "label1";
            LabelAction1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabelAction1.UseCompatibleTextRendering = true;
            // 
            // LabelAction2
            // 
            LabelAction2.AutoEllipsis = true;
            LabelAction2.Dock = System.Windows.Forms.DockStyle.Fill;
            LabelAction2.Font = new System.Drawing.Font("Segoe UI", 9F);
            LabelAction2.Location = new System.Drawing.Point(3, 30);
            LabelAction2.Name = "LabelAction2";
            LabelAction2.Size = new System.Drawing.Size(114, 30);
            LabelAction2.TabIndex = 2;
            LabelAction2.Text = "label1";
            LabelAction2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabelAction2.UseCompatibleTextRendering = true;
            // 
            // LabelName
            // 
            LabelName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            LabelName.AutoEllipsis = true;
            LabelName.Font = new System.Drawing.Font("Segoe UI", 9F);
            LabelName.Location = new System.Drawing.Point(253, 16);
            LabelName.Name = "LabelName";
            LabelName.Size = new System.Drawing.Size(194, 28);
            LabelName.TabIndex = 14;
            LabelName.Text = "label1";
            LabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabelName.UseCompatibleTextRendering = true;
            // 
            // LabelType
            // 
            LabelType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            LabelType.AutoEllipsis = true;
            LabelType.Font = new System.Drawing.Font("Segoe UI", 9F);
            LabelType.Location = new System.Drawing.Point(453, 16);
            LabelType.Name = "LabelType";
            LabelType.Size = new System.Drawing.Size(114, 28);
            LabelType.TabIndex = 16;
            LabelType.Text = "label1";
            LabelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabelType.UseCompatibleTextRendering = true;
            // 
            // ComboBoxChannel
            // 
            ComboBoxChannel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ComboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBoxChannel.FormattingEnabled = true;
            ComboBoxChannel.Location = new System.Drawing.Point(570, 18);
            ComboBoxChannel.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            ComboBoxChannel.Name = "ComboBoxChannel";
            ComboBoxChannel.Size = new System.Drawing.Size(170, 23);
            ComboBoxChannel.TabIndex = 17;
            ComboBoxChannel.SelectionChangeCommitted += ComboBoxChannel_SelectionChangeCommitted;
            // 
            // SilentMode
            // 
            SilentMode.Checked = false;
            SilentMode.Dock = System.Windows.Forms.DockStyle.Fill;
            SilentMode.Location = new System.Drawing.Point(750, 0);
            SilentMode.Margin = new System.Windows.Forms.Padding(0);
            SilentMode.Name = "SilentMode";
            SilentMode.Size = new System.Drawing.Size(120, 60);
            SilentMode.TabIndex = 25;
            SilentMode.TextOff = ZENVONEX.Common.VXLanguage.Translate("scene_silent_mode_off");
            SilentMode.TextOn = ZENVONEX.Common.VXLanguage.Translate("scene_silent_mode_on");
            SilentMode.CheckBoxClicked += SilentMode_Click;
            // 
            // ButtonSetup
            // 
            ButtonSetup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            ButtonSetup.Image = (System.Drawing.Image)resources.GetObject("ButtonSetup.Image");
            ButtonSetup.Location = new System.Drawing.Point(870, 19);
            ButtonSetup.Margin = new System.Windows.Forms.Padding(0);
            ButtonSetup.Name = "ButtonSetup";
            ButtonSetup.Size = new System.Drawing.Size(22, 22);
            ButtonSetup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            ButtonSetup.TabIndex = 23;
            ButtonSetup.TabStop = false;
            ButtonSetup.Click += ButtonSetup_Click;
            // 
            // ButtonDelete
            // 
            ButtonDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            ButtonDelete.Image = (System.Drawing.Image)resources.GetObject("ButtonDelete.Image");
            ButtonDelete.Location = new System.Drawing.Point(950, 19);
            ButtonDelete.Margin = new System.Windows.Forms.Padding(0);
            ButtonDelete.Name = "ButtonDelete";
            ButtonDelete.Size = new System.Drawing.Size(22, 22);
            ButtonDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            ButtonDelete.TabIndex = 24;
            ButtonDelete.TabStop = false;
            ButtonDelete.Click += ButtonDelete_Click;
            // 
            // VXPageInputLineLinked
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(PanelLayout);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            MaximumSize = new System.Drawing.Size(0, 60);
            MinimumSize = new System.Drawing.Size(0, 60);
            Name = "VXPageInputLineLinked";
            Size = new System.Drawing.Size(1050, 60);
            PanelLayout.ResumeLayout(false);
            PanelLayoutOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ImageLInk).EndInit();
            PanelLayoutInput.ResumeLayout(false);
            PanelLayoutInput.PerformLayout();
            PanelLayoutAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ButtonSetup).EndInit();
            ((System.ComponentModel.ISupportInitialize)ButtonDelete).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private Common.VXCheckBox SilentMode;
        private System.Windows.Forms.PictureBox ButtonDelete;
        private System.Windows.Forms.PictureBox ButtonSetup;
        private System.Windows.Forms.TableLayoutPanel PanelLayout;
        private System.Windows.Forms.TableLayoutPanel PanelLayoutInput;
        private System.Windows.Forms.PictureBox ImageLInk;
        private System.Windows.Forms.Label LabelInput2;
        private System.Windows.Forms.Label LabelType;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label LabelInput1;
        private System.Windows.Forms.ComboBox ComboBoxChannel;
        private System.Windows.Forms.TableLayoutPanel PanelLayoutAction;
        private System.Windows.Forms.Label LabelAction1;
        private System.Windows.Forms.Label LabelAction2;
        private System.Windows.Forms.TableLayoutPanel PanelLayoutOutput;
        private System.Windows.Forms.Label LabelOutput1;
        private System.Windows.Forms.Label LabelOutput2;

    }
}
