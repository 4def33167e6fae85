using System.ComponentModel;
using ZENVONEX.Presentation.View.Page.Setup;

namespace ZENVONEX.Presentation.View;

public partial class VXPageSetupUpdate {
    private IContainer components = null;
    public  ZENVONEX.Presentation.View.Page.Setup.VXPageSetupSubnavigationBar Subnavigation;
    private Label Header;
    private TableLayoutPanel tableLayoutPanel1;
    private Panel panel1;
    public Label LabelCurrentVersion;
    public Panel PanelDownload;
    public Label LabelNewVersion;
    private Label LabelPCVersion;
    public TableLayoutPanel PanelUpload;
    public Button ButtonUpdate;
    private TableLayoutPanel tableLayoutPanel2;
    public Button ButtonSelectFile;
    public Label LabelFileSelected;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {components.Dispose();}
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        Subnavigation = new VXPageSetupSubnavigationBar();
        Header = new Label();
        tableLayoutPanel1 = new TableLayoutPanel();
        PanelUpload = new TableLayoutPanel();
        ButtonUpdate = new Button();
        tableLayoutPanel2 = new TableLayoutPanel();
        ButtonSelectFile = new Button();
        LabelFileSelected = new Label();
        PanelDownload = new Panel();
        LabelNewVersion = new Label();
        panel1 = new Panel();
        LabelCurrentVersion = new Label();
        LabelPCVersion = new Label();
        tableLayoutPanel1.SuspendLayout();
        PanelUpload.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        PanelDownload.SuspendLayout();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // Subnavigation
        // 
        Subnavigation.BackColor = SystemColors.Control;
        Subnavigation.Dock = DockStyle.Top;
        Subnavigation.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        Subnavigation.Location = new Point(0, 0);
        Subnavigation.Name = "Subnavigation";
        Subnavigation.Size = new Size(1056, 46);
        Subnavigation.TabIndex = 0;
        // 
        // Header
        // 
        Header.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        Header.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
        Header.Location = new Point(3, 56);
        Header.Name = "Header";
        Header.Size = new Size(1032, 44);
        Header.TabIndex = 1;
        Header.Text = "Software Update";
        Header.UseCompatibleTextRendering = true;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(PanelUpload, 0, 4);
        tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 2);
        tableLayoutPanel1.Controls.Add(PanelDownload, 0, 3);
        tableLayoutPanel1.Controls.Add(panel1, 0, 1);
        tableLayoutPanel1.Controls.Add(LabelPCVersion, 0, 0);
        tableLayoutPanel1.Location = new Point(3, 100);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 5;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        tableLayoutPanel1.Size = new Size(568, 229);
        tableLayoutPanel1.TabIndex = 2;
        // 
        // PanelUpload
        // 
        PanelUpload.ColumnCount = 2;
        PanelUpload.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        PanelUpload.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        PanelUpload.Controls.Add(ButtonUpdate, 1, 0);
        PanelUpload.Dock = DockStyle.Fill;
        PanelUpload.Location = new Point(3, 183);
        PanelUpload.Name = "PanelUpload";
        PanelUpload.RowCount = 1;
        PanelUpload.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        PanelUpload.Size = new Size(562, 43);
        PanelUpload.TabIndex = 6;
        // 
        // ButtonUpdate
        // 
        ButtonUpdate.BackColor = Color.Red;
        ButtonUpdate.Dock = DockStyle.Fill;
        ButtonUpdate.FlatAppearance.BorderSize = 0;
        ButtonUpdate.FlatStyle = FlatStyle.Flat;
        ButtonUpdate.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        ButtonUpdate.ForeColor = SystemColors.HighlightText;
        ButtonUpdate.Location = new Point(337, 0);
        ButtonUpdate.Margin = new Padding(0);
        ButtonUpdate.Name = "ButtonUpdate";
        ButtonUpdate.Size = new Size(225, 43);
        ButtonUpdate.TabIndex = 9;
        ButtonUpdate.Text = "Left Button";
        ButtonUpdate.UseVisualStyleBackColor = false;
        ButtonUpdate.Click += ButtonUpdate_Click;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.ColumnCount = 2;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tableLayoutPanel2.Controls.Add(ButtonSelectFile, 1, 0);
        tableLayoutPanel2.Controls.Add(LabelFileSelected, 0, 0);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new Point(3, 93);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 1;
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.Size = new Size(562, 39);
        tableLayoutPanel2.TabIndex = 5;
        // 
        // ButtonSelectFile
        // 
        ButtonSelectFile.BackColor = Color.SkyBlue;
        ButtonSelectFile.Dock = DockStyle.Fill;
        ButtonSelectFile.FlatAppearance.BorderSize = 0;
        ButtonSelectFile.FlatStyle = FlatStyle.Flat;
        ButtonSelectFile.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        ButtonSelectFile.ForeColor = SystemColors.HighlightText;
        ButtonSelectFile.Location = new Point(337, 0);
        ButtonSelectFile.Margin = new Padding(0);
        ButtonSelectFile.Name = "ButtonSelectFile";
        ButtonSelectFile.Size = new Size(225, 39);
        ButtonSelectFile.TabIndex = 9;
        ButtonSelectFile.Text = "Left Button";
        ButtonSelectFile.UseVisualStyleBackColor = false;
        ButtonSelectFile.Click += ButtonSelectFile_Click;
        // 
        // LabelFileSelected
        // 
        LabelFileSelected.Dock = DockStyle.Fill;
        LabelFileSelected.Location = new Point(0, 0);
        LabelFileSelected.Margin = new Padding(0, 0, 3, 0);
        LabelFileSelected.Name = "LabelFileSelected";
        LabelFileSelected.Size = new Size(334, 39);
        LabelFileSelected.TabIndex = 5;
        LabelFileSelected.Text = "label1";
        LabelFileSelected.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // PanelDownload
        // 
        PanelDownload.Controls.Add(LabelNewVersion);
        PanelDownload.Location = new Point(3, 138);
        PanelDownload.Name = "PanelDownload";
        PanelDownload.Size = new Size(562, 39);
        PanelDownload.TabIndex = 2;
        // 
        // LabelNewVersion
        // 
        LabelNewVersion.Dock = DockStyle.Fill;
        LabelNewVersion.Location = new Point(0, 0);
        LabelNewVersion.Name = "LabelNewVersion";
        LabelNewVersion.Size = new Size(562, 39);
        LabelNewVersion.TabIndex = 1;
        LabelNewVersion.Text = "label1";
        LabelNewVersion.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // panel1
        // 
        panel1.Controls.Add(LabelCurrentVersion);
        panel1.Location = new Point(3, 48);
        panel1.Name = "panel1";
        panel1.Size = new Size(562, 39);
        panel1.TabIndex = 0;
        // 
        // LabelCurrentVersion
        // 
        LabelCurrentVersion.Dock = DockStyle.Fill;
        LabelCurrentVersion.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        LabelCurrentVersion.Location = new Point(0, 0);
        LabelCurrentVersion.Name = "LabelCurrentVersion";
        LabelCurrentVersion.Size = new Size(562, 39);
        LabelCurrentVersion.TabIndex = 0;
        LabelCurrentVersion.Text = "label1";
        LabelCurrentVersion.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // LabelPCVersion
        // 
        LabelPCVersion.Dock = DockStyle.Fill;
        LabelPCVersion.Location = new Point(3, 0);
        LabelPCVersion.Name = "LabelPCVersion";
        LabelPCVersion.Size = new Size(562, 45);
        LabelPCVersion.TabIndex = 4;
        LabelPCVersion.Text = "label1";
        LabelPCVersion.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // VXPageSetupUpdate
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        Controls.Add(tableLayoutPanel1);
        Controls.Add(Header);
        Controls.Add(Subnavigation);
        Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        Name = "VXPageSetupUpdate";
        Size = new Size(1056, 600);
        tableLayoutPanel1.ResumeLayout(false);
        PanelUpload.ResumeLayout(false);
        tableLayoutPanel2.ResumeLayout(false);
        PanelDownload.ResumeLayout(false);
        panel1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
