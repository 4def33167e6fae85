namespace ZENVONEX.Presentation.View
{
  public partial class VXPageInput
  {
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.TableLayoutPanel PanelMain;
    private System.Windows.Forms.TableLayoutPanel PanelButton;
    private System.Windows.Forms.TableLayoutPanel PanelSelection;
    private System.Windows.Forms.TableLayoutPanel PanelListLayout;
    private System.Windows.Forms.Panel PanelScroll;
    private System.Windows.Forms.TableLayoutPanel PanelList;
    public System.Windows.Forms.Button ButtonAddInput;
    private System.Windows.Forms.Label LabelCaption;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) { components.Dispose(); }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.PanelMain = new System.Windows.Forms.TableLayoutPanel();
      this.PanelButton = new System.Windows.Forms.TableLayoutPanel();
      this.ButtonAddInput = new System.Windows.Forms.Button();
      this.PanelSelection = new System.Windows.Forms.TableLayoutPanel();
      this.LabelCaption = new System.Windows.Forms.Label();
      this.PanelListLayout = new System.Windows.Forms.TableLayoutPanel();
      this.PanelScroll = new System.Windows.Forms.Panel();
      this.PanelList = new System.Windows.Forms.TableLayoutPanel();
      this.PanelMain.SuspendLayout();
      this.PanelButton.SuspendLayout();
      this.PanelSelection.SuspendLayout();
      this.PanelListLayout.SuspendLayout();
      this.PanelScroll.SuspendLayout();
      this.SuspendLayout();
      // 
      // PanelMain
      // 
      this.PanelMain.ColumnCount = 1;
      this.PanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelMain.Controls.Add(this.PanelButton, 0, 0);
      this.PanelMain.Controls.Add(this.PanelSelection, 0, 1);
      this.PanelMain.Controls.Add(this.PanelListLayout, 0, 2);
      this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelMain.Location = new System.Drawing.Point(0, 0);
      this.PanelMain.Margin = new System.Windows.Forms.Padding(0);
      this.PanelMain.Name = "PanelMain";
      this.PanelMain.RowCount = 3;
      this.PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
      this.PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
      this.PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84F));
      this.PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.PanelMain.Size = new System.Drawing.Size(1050, 629);
      this.PanelMain.TabIndex = 2;
      // 
      // PanelButton
      // 
      this.PanelButton.ColumnCount = 1;
      this.PanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.PanelButton.Controls.Add(this.ButtonAddInput, 0, 0);
      this.PanelButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelButton.Location = new System.Drawing.Point(3, 3);
      this.PanelButton.Name = "PanelButton";
      this.PanelButton.RowCount = 1;
      this.PanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelButton.Size = new System.Drawing.Size(1044, 44);
      this.PanelButton.TabIndex = 1;
      // 
      // ButtonAddInput
      // 
      this.ButtonAddInput.AutoSize = true;
      this.ButtonAddInput.BackColor = System.Drawing.Color.SkyBlue;
      this.ButtonAddInput.Dock = System.Windows.Forms.DockStyle.Left;
      this.ButtonAddInput.FlatAppearance.BorderSize = 0;
      this.ButtonAddInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ButtonAddInput.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
      this.ButtonAddInput.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.ButtonAddInput.Location = new System.Drawing.Point(10, 10);
      this.ButtonAddInput.Margin = new System.Windows.Forms.Padding(10);
      this.ButtonAddInput.Name = "ButtonAddInput";
      this.ButtonAddInput.Size = new System.Drawing.Size(188, 24);
      this.ButtonAddInput.TabIndex = 5;
      this.ButtonAddInput.Text = "Left Button";
      this.ButtonAddInput.UseVisualStyleBackColor = false;
      this.ButtonAddInput.Click += new System.EventHandler(this.ButtonAddInput_Click);
      // 
      // PanelSelection
      // 
      this.PanelSelection.ColumnCount = 1;
      this.PanelSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.PanelSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.PanelSelection.Controls.Add(this.LabelCaption, 0, 0);
      this.PanelSelection.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelSelection.Location = new System.Drawing.Point(3, 53);
      this.PanelSelection.Name = "PanelSelection";
      this.PanelSelection.RowCount = 1;
      this.PanelSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelSelection.Size = new System.Drawing.Size(1044, 44);
      this.PanelSelection.TabIndex = 2;
      // 
      // LabelCaption
      // 
      this.LabelCaption.AutoSize = true;
      this.LabelCaption.Dock = System.Windows.Forms.DockStyle.Fill;
      this.LabelCaption.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
      this.LabelCaption.Location = new System.Drawing.Point(8, 0);
      this.LabelCaption.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
      this.LabelCaption.Name = "LabelCaption";
      this.LabelCaption.Size = new System.Drawing.Size(1036, 44);
      this.LabelCaption.TabIndex = 2;
      this.LabelCaption.Text = "label1";
      this.LabelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // PanelListLayout
      // 
      this.PanelListLayout.ColumnCount = 1;
      this.PanelListLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelListLayout.Controls.Add(this.PanelScroll, 0, 1);
      this.PanelListLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelListLayout.Location = new System.Drawing.Point(0, 100);
      this.PanelListLayout.Margin = new System.Windows.Forms.Padding(0);
      this.PanelListLayout.Name = "PanelListLayout";
      this.PanelListLayout.RowCount = 2;
      this.PanelListLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
      this.PanelListLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelListLayout.Size = new System.Drawing.Size(1050, 529);
      this.PanelListLayout.TabIndex = 3;
      // 
      // PanelScroll
      // 
      this.PanelScroll.AutoScroll = true;
      this.PanelScroll.Controls.Add(this.PanelList);
      this.PanelScroll.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanelScroll.Location = new System.Drawing.Point(0, 32);
      this.PanelScroll.Margin = new System.Windows.Forms.Padding(0);
      this.PanelScroll.Name = "PanelScroll";
      this.PanelScroll.Size = new System.Drawing.Size(1050, 497);
      this.PanelScroll.TabIndex = 5;
      // 
      // PanelList
      // 
      this.PanelList.AutoSize = true;
      this.PanelList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.PanelList.ColumnCount = 1;
      this.PanelList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.PanelList.Dock = System.Windows.Forms.DockStyle.Top;
      this.PanelList.Location = new System.Drawing.Point(0, 0);
      this.PanelList.Margin = new System.Windows.Forms.Padding(0);
      this.PanelList.Name = "PanelList";
      this.PanelList.RowCount = 1;
      this.PanelList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.PanelList.Size = new System.Drawing.Size(1050, 0);
      this.PanelList.TabIndex = 0;
      // 
      // VXPageInput
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.PanelMain);
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
      this.Name = "VXPageInput";
      this.Size = new System.Drawing.Size(1050, 629);
      this.PanelMain.ResumeLayout(false);
      this.PanelButton.ResumeLayout(false);
      this.PanelButton.PerformLayout();
      this.PanelSelection.ResumeLayout(false);
      this.PanelSelection.PerformLayout();
      this.PanelListLayout.ResumeLayout(false);
      this.PanelScroll.ResumeLayout(false);
      this.PanelScroll.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
