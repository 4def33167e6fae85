namespace ZENVONEX.Presentation.View
{
    partial class VXPageInputHeader
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.LabelDelete = new System.Windows.Forms.Label();
            this.LabelEdit = new System.Windows.Forms.Label();
            this.LabelOutput = new System.Windows.Forms.Label();
            this.LabelInput = new System.Windows.Forms.Label();
            this.LabelAction = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelType = new System.Windows.Forms.Label();
            this.LabelChannel = new System.Windows.Forms.Label();
            this.LabelSilentMode = new System.Windows.Forms.Label();
            this.PanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelHeader
            // 
            this.PanelHeader.ColumnCount = 9;
            this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.PanelHeader.Controls.Add(this.LabelDelete, 8, 0);
            this.PanelHeader.Controls.Add(this.LabelEdit, 7, 0);
            this.PanelHeader.Controls.Add(this.LabelOutput, 1, 0);
            this.PanelHeader.Controls.Add(this.LabelInput, 0, 0);
            this.PanelHeader.Controls.Add(this.LabelAction, 2, 0);
            this.PanelHeader.Controls.Add(this.LabelName, 3, 0);
            this.PanelHeader.Controls.Add(this.LabelType, 4, 0);
            this.PanelHeader.Controls.Add(this.LabelChannel, 5, 0);
            this.PanelHeader.Controls.Add(this.LabelSilentMode, 6, 0);
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.RowCount = 1;
            this.PanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.PanelHeader.Size = new System.Drawing.Size(1050, 32);
            this.PanelHeader.TabIndex = 0;
            this.PanelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelHeader_Paint);
            // 
            // LabelDelete
            // 
            this.LabelDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelDelete.AutoEllipsis = true;
            this.LabelDelete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelDelete.Location = new System.Drawing.Point(950, 2);
            this.LabelDelete.Margin = new System.Windows.Forms.Padding(0);
            this.LabelDelete.Name = "LabelDelete";
            this.LabelDelete.Size = new System.Drawing.Size(100, 28);
            this.LabelDelete.TabIndex = 10;
            this.LabelDelete.Text = "label7";
            this.LabelDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelDelete.UseCompatibleTextRendering = true;
            // 
            // LabelEdit
            // 
            this.LabelEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelEdit.AutoEllipsis = true;
            this.LabelEdit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelEdit.Location = new System.Drawing.Point(870, 2);
            this.LabelEdit.Margin = new System.Windows.Forms.Padding(0);
            this.LabelEdit.Name = "LabelEdit";
            this.LabelEdit.Size = new System.Drawing.Size(80, 28);
            this.LabelEdit.TabIndex = 9;
            this.LabelEdit.Text = "label7";
            this.LabelEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelEdit.UseCompatibleTextRendering = true;
            // 
            // LabelOutput
            // 
            this.LabelOutput.AutoEllipsis = true;
            this.LabelOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelOutput.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelOutput.Location = new System.Drawing.Point(63, 0);
            this.LabelOutput.Name = "LabelOutput";
            this.LabelOutput.Size = new System.Drawing.Size(64, 32);
            this.LabelOutput.TabIndex = 8;
            this.LabelOutput.Text = "label5";
            this.LabelOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelOutput.UseCompatibleTextRendering = true;
            // 
            // LabelInput
            // 
            this.LabelInput.AutoEllipsis = true;
            this.LabelInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelInput.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelInput.Location = new System.Drawing.Point(3, 0);
            this.LabelInput.Name = "LabelInput";
            this.LabelInput.Size = new System.Drawing.Size(54, 32);
            this.LabelInput.TabIndex = 0;
            this.LabelInput.Text = "label1";
            this.LabelInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelInput.UseCompatibleTextRendering = true;
            // 
            // LabelAction
            // 
            this.LabelAction.AutoEllipsis = true;
            this.LabelAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelAction.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelAction.Location = new System.Drawing.Point(133, 0);
            this.LabelAction.Name = "LabelAction";
            this.LabelAction.Size = new System.Drawing.Size(114, 32);
            this.LabelAction.TabIndex = 1;
            this.LabelAction.Text = "label2";
            this.LabelAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelAction.UseCompatibleTextRendering = true;
            // 
            // LabelName
            // 
            this.LabelName.AutoEllipsis = true;
            this.LabelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelName.Location = new System.Drawing.Point(253, 0);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(194, 32);
            this.LabelName.TabIndex = 2;
            this.LabelName.Text = "label3";
            this.LabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelName.UseCompatibleTextRendering = true;
            // 
            // LabelType
            // 
            this.LabelType.AutoEllipsis = true;
            this.LabelType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelType.Location = new System.Drawing.Point(453, 0);
            this.LabelType.Name = "LabelType";
            this.LabelType.Size = new System.Drawing.Size(114, 32);
            this.LabelType.TabIndex = 3;
            this.LabelType.Text = "label4";
            this.LabelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelType.UseCompatibleTextRendering = true;
            // 
            // LabelChannel
            // 
            this.LabelChannel.AutoEllipsis = true;
            this.LabelChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelChannel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelChannel.Location = new System.Drawing.Point(573, 0);
            this.LabelChannel.Name = "LabelChannel";
            this.LabelChannel.Size = new System.Drawing.Size(174, 32);
            this.LabelChannel.TabIndex = 4;
            this.LabelChannel.Text = "label5";
            this.LabelChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelChannel.UseCompatibleTextRendering = true;
            // 
            // LabelSilentMode
            // 
            this.LabelSilentMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelSilentMode.AutoEllipsis = true;
            this.LabelSilentMode.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LabelSilentMode.Location = new System.Drawing.Point(750, 2);
            this.LabelSilentMode.Margin = new System.Windows.Forms.Padding(0);
            this.LabelSilentMode.Name = "LabelSilentMode";
            this.LabelSilentMode.Size = new System.Drawing.Size(120, 28);
            this.LabelSilentMode.TabIndex = 6;
            this.LabelSilentMode.Text = "label7";
            this.LabelSilentMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabelSilentMode.UseCompatibleTextRendering = true;
            // 
            // VXPageInputHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.PanelHeader);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.MaximumSize = new System.Drawing.Size(0, 32);
            this.MinimumSize = new System.Drawing.Size(0, 32);
            this.Name = "VXPageInputHeader";
            this.Size = new System.Drawing.Size(1050, 32);
            this.PanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel PanelHeader;
        private Label LabelInput;
        private Label LabelAction;
        private Label LabelName;
        private Label LabelType;
        private Label LabelChannel;
        private Label LabelSilentMode;
        private Label LabelOutput;
        private Label LabelDelete;
        private Label LabelEdit;
    }
}
