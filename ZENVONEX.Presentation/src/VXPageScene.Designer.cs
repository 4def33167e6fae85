namespace ZENVONEX.Presentation.View
{
  partial class VXPageScene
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VXPageScene));
      this.PanelMain = new System.Windows.Forms.TableLayoutPanel();
      this.PanelButton = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonRecord = new System.Windows.Forms.Button();
      this.PanelHeader = new System.Windows.Forms.TableLayoutPanel();
      this.PanelTopList = new System.Windows.Forms.TableLayoutPanel();
      this.PanelSearch = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonClearSearch = new System.Windows.Forms.PictureBox();
      this.InputSearch = new ZENVONEX.Presentation.View.Common.VXTextInput();
      this.LabelCaption = new System.Windows.Forms.Label();
      this.PanelList = new System.Windows.Forms.TableLayoutPanel();
      this.PanelListHeader = new System.Windows.Forms.TableLayoutPanel();
      this.LabelDelete = new System.Windows.Forms.Label();
      this.LabelRun = new System.Windows.Forms.Label();
      this.LabelSilentMode = new System.Windows.Forms.Label();
      this.LabelSceneName = new System.Windows.Forms.Label();
      this.PanelSceneScroll = new System.Windows.Forms.Panel();
      this.PanelSceneList = new System.Windows.Forms.TableLayoutPanel();
      this.PanelMain.SuspendLayout();
      this.PanelButton.SuspendLayout();
      this.PanelHeader.SuspendLayout();
      this.PanelTopList.SuspendLayout();
      this.PanelSearch.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ButtonClearSearch)).BeginInit();
      this.PanelList.SuspendLayout();
      this.PanelListHeader.SuspendLayout();
      this.PanelSceneScroll.SuspendLayout();
      this.SuspendLayout();
      // 
      // PanelMain
      // 
      this.PanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PanelMain.ColumnCount = 1;
      this.PanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelMain.Controls.Add(this.PanelButton, 0, 0);
      this.PanelMain.Controls.Add(this.PanelHeader, 0, 1);
      this.PanelMain.Controls.Add(this.PanelList, 0, 2);
      this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelMain.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PanelMain.Location = new System.Drawing.Point(0, 0);
      this.PanelMain.Name = "PanelMain";
      this.PanelMain.RowCount = 3;
      this.PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelMain.Size = new System.Drawing.Size(1050, 629);
      this.PanelMain.TabIndex = 1;
      // 
      // PanelButton
      // 
      this.PanelButton.ColumnCount = 1;
      this.PanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.PanelButton.Controls.Add(this.ButtonRecord, 0, 0);
      this.PanelButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelButton.Location = new System.Drawing.Point(3, 3);
      this.PanelButton.Name = "PanelButton";
      this.PanelButton.RowCount = 1;
      this.PanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelButton.Size = new System.Drawing.Size(1044, 44);
      this.PanelButton.TabIndex = 1;
      // 
      // ButtonRecord
      // 
      this.ButtonRecord.AutoSize = true;
      this.ButtonRecord.BackColor = System.Drawing.Color.SkyBlue;
      this.ButtonRecord.Dock = System.Windows.Forms.DockStyle.Left;
      this.ButtonRecord.FlatAppearance.BorderSize = 0;
      this.ButtonRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonRecord.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
      this.ButtonRecord.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.ButtonRecord.Location = new System.Drawing.Point(10, 10);
      this.ButtonRecord.Margin = new System.Windows.Forms.Padding(10);
      this.ButtonRecord.Name = "ButtonRecord";
      this.ButtonRecord.Size = new System.Drawing.Size(188, 24);
      this.ButtonRecord.TabIndex = 5;
      this.ButtonRecord.Text = "Left Button";
      this.ButtonRecord.UseVisualStyleBackColor = false;
      this.ButtonRecord.Click += new System.EventHandler(this.ButtonRecord_Click);
      // 
      // PanelHeader
      // 
      this.PanelHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PanelHeader.ColumnCount = 2;
      this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.PanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
      this.PanelHeader.Controls.Add(this.PanelTopList, 1, 0);
      this.PanelHeader.Controls.Add(this.LabelCaption, 0, 0);
      this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelHeader.Location = new System.Drawing.Point(3, 53);
      this.PanelHeader.Name = "PanelHeader";
      this.PanelHeader.RowCount = 1;
      this.PanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelHeader.Size = new System.Drawing.Size(1044, 44);
      this.PanelHeader.TabIndex = 2;
      // 
      // PanelTopList
      // 
      this.PanelTopList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PanelTopList.ColumnCount = 2;
      this.PanelTopList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
      this.PanelTopList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.PanelTopList.Controls.Add(this.PanelSearch, 1, 0);
      this.PanelTopList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelTopList.Location = new System.Drawing.Point(216, 6);
      this.PanelTopList.Margin = new System.Windows.Forms.Padding(8, 6, 8, 6);
      this.PanelTopList.Name = "PanelTopList";
      this.PanelTopList.RowCount = 1;
      this.PanelTopList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelTopList.Size = new System.Drawing.Size(820, 32);
      this.PanelTopList.TabIndex = 7;
      // 
      // PanelSearch
      // 
      this.PanelSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PanelSearch.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.PanelSearch.ColumnCount = 2;
      this.PanelSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
      this.PanelSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.PanelSearch.Controls.Add(this.ButtonClearSearch, 1, 0);
      this.PanelSearch.Controls.Add(this.InputSearch, 0, 0);
      this.PanelSearch.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelSearch.Location = new System.Drawing.Point(577, 3);
      this.PanelSearch.Name = "PanelSearch";
      this.PanelSearch.RowCount = 1;
      this.PanelSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelSearch.Size = new System.Drawing.Size(240, 26);
      this.PanelSearch.TabIndex = 0;
      this.PanelSearch.Click += new System.EventHandler(this.InputSearch_Click);
      // 
      // ButtonClearSearch
      // 
      this.ButtonClearSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.ButtonClearSearch.Image = ((System.Drawing.Image)(resources.GetObject("ButtonClearSearch.Image")));
      this.ButtonClearSearch.Location = new System.Drawing.Point(205, 2);
      this.ButtonClearSearch.Margin = new System.Windows.Forms.Padding(0);
      this.ButtonClearSearch.Name = "ButtonClearSearch";
      this.ButtonClearSearch.Size = new System.Drawing.Size(22, 22);
      this.ButtonClearSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.ButtonClearSearch.TabIndex = 27;
      this.ButtonClearSearch.TabStop = false;
      this.ButtonClearSearch.Click += new System.EventHandler(this.ButtonClearSearch_Click);
      // 
      // InputSearch
      // 
      this.InputSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.InputSearch.BackColor = System.Drawing.SystemColors.Window;
      this.InputSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.InputSearch.Location = new System.Drawing.Point(3, 5);
      this.InputSearch.Name = "InputSearch";
      this.InputSearch.ReadOnly = true;
      this.InputSearch.Size = new System.Drawing.Size(186, 16);
      this.InputSearch.TabIndex = 0;
      this.InputSearch.Click += new System.EventHandler(this.InputSearch_Click);
      // 
      // LabelCaption
      // 
      this.LabelCaption.AutoSize = true;
      this.LabelCaption.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LabelCaption.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LabelCaption.Location = new System.Drawing.Point(8, 0);
      this.LabelCaption.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
      this.LabelCaption.Name = "LabelCaption";
      this.LabelCaption.Size = new System.Drawing.Size(200, 44);
      this.LabelCaption.TabIndex = 1;
      this.LabelCaption.Text = "label1";
      this.LabelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // PanelList
      // 
      this.PanelList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PanelList.ColumnCount = 1;
      this.PanelList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelList.Controls.Add(this.PanelListHeader, 0, 0);
      this.PanelList.Controls.Add(this.PanelSceneScroll, 0, 1);
      this.PanelList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelList.Location = new System.Drawing.Point(0, 100);
      this.PanelList.Margin = new System.Windows.Forms.Padding(0);
      this.PanelList.Name = "PanelList";
      this.PanelList.RowCount = 2;
      this.PanelList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
      this.PanelList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelList.Size = new System.Drawing.Size(1050, 529);
      this.PanelList.TabIndex = 3;
      // 
      // PanelListHeader
      // 
      this.PanelListHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PanelListHeader.ColumnCount = 6;
      this.PanelListHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.PanelListHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
      this.PanelListHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.PanelListHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 255F));
      this.PanelListHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
      this.PanelListHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.PanelListHeader.Controls.Add(this.LabelDelete, 5, 0);
      this.PanelListHeader.Controls.Add(this.LabelRun, 4, 0);
      this.PanelListHeader.Controls.Add(this.LabelSilentMode, 3, 0);
      this.PanelListHeader.Controls.Add(this.LabelSceneName, 1, 0);
      this.PanelListHeader.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelListHeader.Location = new System.Drawing.Point(0, 0);
      this.PanelListHeader.Margin = new System.Windows.Forms.Padding(0);
      this.PanelListHeader.Name = "PanelListHeader";
      this.PanelListHeader.RowCount = 1;
      this.PanelListHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelListHeader.Size = new System.Drawing.Size(1050, 32);
      this.PanelListHeader.TabIndex = 0;
      // 
      // LabelDelete
      // 
      this.LabelDelete.AutoSize = true;
      this.LabelDelete.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LabelDelete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LabelDelete.Location = new System.Drawing.Point(955, 0);
      this.LabelDelete.Margin = new System.Windows.Forms.Padding(0);
      this.LabelDelete.Name = "LabelDelete";
      this.LabelDelete.Size = new System.Drawing.Size(95, 32);
      this.LabelDelete.TabIndex = 7;
      this.LabelDelete.Text = "label6";
      this.LabelDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // LabelRun
      // 
      this.LabelRun.AutoSize = true;
      this.LabelRun.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LabelRun.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LabelRun.Location = new System.Drawing.Point(825, 0);
      this.LabelRun.Margin = new System.Windows.Forms.Padding(0);
      this.LabelRun.Name = "LabelRun";
      this.LabelRun.Size = new System.Drawing.Size(130, 32);
      this.LabelRun.TabIndex = 4;
      this.LabelRun.Text = "label6";
      this.LabelRun.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // LabelSilentMode
      // 
      this.LabelSilentMode.AutoSize = true;
      this.LabelSilentMode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LabelSilentMode.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LabelSilentMode.Location = new System.Drawing.Point(573, 0);
      this.LabelSilentMode.Name = "LabelSilentMode";
      this.LabelSilentMode.Size = new System.Drawing.Size(249, 32);
      this.LabelSilentMode.TabIndex = 3;
      this.LabelSilentMode.Text = "label5";
      this.LabelSilentMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.LabelSilentMode.Visible = false;
      // 
      // LabelSceneName
      // 
      this.LabelSceneName.AutoSize = true;
      this.LabelSceneName.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LabelSceneName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LabelSceneName.Location = new System.Drawing.Point(63, 0);
      this.LabelSceneName.Name = "LabelSceneName";
      this.LabelSceneName.Size = new System.Drawing.Size(444, 32);
      this.LabelSceneName.TabIndex = 2;
      this.LabelSceneName.Text = "label4";
      this.LabelSceneName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // PanelSceneScroll
      // 
      this.PanelSceneScroll.AutoScroll = true;
      this.PanelSceneScroll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PanelSceneScroll.Controls.Add(this.PanelSceneList);
      this.PanelSceneScroll.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelSceneScroll.Location = new System.Drawing.Point(0, 32);
      this.PanelSceneScroll.Margin = new System.Windows.Forms.Padding(0);
      this.PanelSceneScroll.Name = "PanelSceneScroll";
      this.PanelSceneScroll.Size = new System.Drawing.Size(1050, 497);
      this.PanelSceneScroll.TabIndex = 5;
      // 
      // PanelSceneList
      // 
      this.PanelSceneList.AutoSize = true;
      this.PanelSceneList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PanelSceneList.ColumnCount = 1;
      this.PanelSceneList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.PanelSceneList.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelSceneList.Location = new System.Drawing.Point(0, 0);
      this.PanelSceneList.Margin = new System.Windows.Forms.Padding(0);
      this.PanelSceneList.MinimumSize = new System.Drawing.Size(0, 28);
      this.PanelSceneList.Name = "PanelSceneList";
      this.PanelSceneList.RowCount = 1;
      this.PanelSceneList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelSceneList.Size = new System.Drawing.Size(1050, 28);
      this.PanelSceneList.TabIndex = 0;
      // 
      // VXPageScene
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.PanelMain);
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "VXPageScene";
      this.Size = new System.Drawing.Size(1050, 629);
      this.PanelMain.ResumeLayout(false);
      this.PanelButton.ResumeLayout(false);
      this.PanelButton.PerformLayout();
      this.PanelHeader.ResumeLayout(false);
      this.PanelHeader.PerformLayout();
      this.PanelTopList.ResumeLayout(false);
      this.PanelSearch.ResumeLayout(false);
      this.PanelSearch.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ButtonClearSearch)).EndInit();
      this.PanelList.ResumeLayout(false);
      this.PanelListHeader.ResumeLayout(false);
      this.PanelListHeader.PerformLayout();
      this.PanelSceneScroll.ResumeLayout(false);
      this.PanelSceneScroll.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.TableLayoutPanel PanelMain;
    private System.Windows.Forms.TableLayoutPanel PanelButton;
    public System.Windows.Forms.Button ButtonRecord;
    private System.Windows.Forms.TableLayoutPanel PanelHeader;
    private System.Windows.Forms.TableLayoutPanel PanelList;
    private System.Windows.Forms.Label LabelCaption;
    private System.Windows.Forms.TableLayoutPanel PanelListHeader;
    private System.Windows.Forms.Label LabelSceneName;
    private System.Windows.Forms.Label LabelSilentMode;
    private System.Windows.Forms.Label LabelRun;
    private System.Windows.Forms.Panel PanelSceneScroll;
    private System.Windows.Forms.TableLayoutPanel PanelSceneList;
    private System.Windows.Forms.TableLayoutPanel PanelTopList;
    private System.Windows.Forms.TableLayoutPanel PanelSearch;
    public System.Windows.Forms.PictureBox ButtonClearSearch;
    private ZENVONEX.Presentation.View.Common.VXTextInput InputSearch;
    private System.Windows.Forms.Label LabelDelete;
  }
}
