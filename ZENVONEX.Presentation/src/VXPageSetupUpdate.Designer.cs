using System.ComponentModel;
using ZENVONEX.Presentation.View.Page.Setup;

namespace ZENVONEX.Presentation.View;

public partial class VXPageSetupUpdate {
    private IContainer components = null;
    public  ZENVONEX.Presentation.View.Page.Setup.VXPageSetupSubnavigationBar Subnavigation;
    private Label Header;
    private TableLayoutPanel TableUpdate;
    private Panel PanelCurrentVersion;
    public Label LabelCurrentVersion;
    public Panel PanelDownload;
    public Label LabelNewVersion;
    private Label LabelPCVersion;
    public TableLayoutPanel PanelUpload;
    public Button ButtonUpdate;
    private TableLayoutPanel PanelSelectFile;
    public Button ButtonSelectFile;
    public Label LabelFileSelected;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {components.Dispose();}
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        Subnavigation = new VXPageSetupSubnavigationBar();
        Header = new Label();
        TableUpdate = new TableLayoutPanel();
        PanelUpload = new TableLayoutPanel();
        ButtonUpdate = new Button();
        PanelSelectFile = new TableLayoutPanel();
        ButtonSelectFile = new Button();
        LabelFileSelected = new Label();
        PanelDownload = new Panel();
        LabelNewVersion = new Label();
        PanelCurrentVersion = new Panel();
        LabelCurrentVersion = new Label();
        LabelPCVersion = new Label();
        TableUpdate.SuspendLayout();
        PanelUpload.SuspendLayout();
        PanelSelectFile.SuspendLayout();
        PanelDownload.SuspendLayout();
        PanelCurrentVersion.SuspendLayout();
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
        // TableUpdate
        // 
        TableUpdate.ColumnCount = 1;
        TableUpdate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        TableUpdate.Controls.Add(PanelUpload, 0, 4);
        TableUpdate.Controls.Add(PanelSelectFile, 0, 2);
        TableUpdate.Controls.Add(PanelDownload, 0, 3);
        TableUpdate.Controls.Add(PanelCurrentVersion, 0, 1);
        TableUpdate.Controls.Add(LabelPCVersion, 0, 0);
        TableUpdate.Location = new Point(3, 100);
        TableUpdate.Name = "TableUpdate";
        TableUpdate.RowCount = 5;
        TableUpdate.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        TableUpdate.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        TableUpdate.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        TableUpdate.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        TableUpdate.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        TableUpdate.Size = new Size(568, 229);
        TableUpdate.TabIndex = 2;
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
        // PanelSelectFile
        // 
        PanelSelectFile.ColumnCount = 2;
        PanelSelectFile.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        PanelSelectFile.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        PanelSelectFile.Controls.Add(ButtonSelectFile, 1, 0);
        PanelSelectFile.Controls.Add(LabelFileSelected, 0, 0);
        PanelSelectFile.Dock = DockStyle.Fill;
        PanelSelectFile.Location = new Point(3, 93);
        PanelSelectFile.Name = "PanelSelectFile";
        PanelSelectFile.RowCount = 1;
        PanelSelectFile.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        PanelSelectFile.Size = new Size(562, 39);
        PanelSelectFile.TabIndex = 5;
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
        // PanelCurrentVersion
        // 
        PanelCurrentVersion.Controls.Add(LabelCurrentVersion);
        PanelCurrentVersion.Location = new Point(3, 48);
        PanelCurrentVersion.Name = "PanelCurrentVersion";
        PanelCurrentVersion.Size = new Size(562, 39);
        PanelCurrentVersion.TabIndex = 0;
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
        Controls.Add(TableUpdate);
        Controls.Add(Header);
        Controls.Add(Subnavigation);
        Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        Name = "VXPageSetupUpdate";
        Size = new Size(1056, 600);
        TableUpdate.ResumeLayout(false);
        PanelUpload.ResumeLayout(false);
        PanelSelectFile.ResumeLayout(false);
        PanelDownload.ResumeLayout(false);
        PanelCurrentVersion.ResumeLayout(false);
        ResumeLayout(false);
    }
}
