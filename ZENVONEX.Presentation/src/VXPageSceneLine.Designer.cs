using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Presentation.View.Common;

namespace ZENVONEX.Presentation.View
{
  // This class represents one line of scene.
  // The scene is a list of devices of a scene.
  // It can be collapsed (\), or expanded (/)
  public partial class VXPageSceneLine : UserControl
  {
    // Variable nécessaire au concepteur.
    private System.ComponentModel.IContainer components = null;

    // Nettoyage des ressources utilisées.

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur de composants


    // Initialisation des composants

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(VXPageSceneLine));
      PanelScene = new TableLayoutPanel();
      LabelName = new VXTextInput();
      ButtonDelete = new PictureBox();
      ButtonRun = new PictureBox();
      ButtonExpand = new PictureBox();
      ButtonEdit = new PictureBox();
      SilentMode = new VXCheckBox();
      PanelScene.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)ButtonDelete).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ButtonRun).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ButtonExpand).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ButtonEdit).BeginInit();
      SuspendLayout();
      // 
      // PanelScene
      // 
      PanelScene.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      PanelScene.ColumnCount = 6;
      PanelScene.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
      PanelScene.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 445F));
      PanelScene.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
      PanelScene.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 255F));
      PanelScene.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
      PanelScene.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
      PanelScene.Controls.Add(LabelName, 1, 0);
      PanelScene.Controls.Add(ButtonDelete, 5, 0);
      PanelScene.Controls.Add(ButtonRun, 4, 0);
      PanelScene.Controls.Add(ButtonExpand, 0, 0);
      PanelScene.Controls.Add(ButtonEdit, 2, 0);
      PanelScene.Controls.Add(SilentMode, 3, 0);
      PanelScene.Dock = DockStyle.Fill;
      PanelScene.Location = new Point(0, 0);
      PanelScene.Margin = new Padding(0);
      PanelScene.Name = "PanelScene";
      PanelScene.RowCount = 1;
      PanelScene.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      PanelScene.Size = new Size(1050, 30);
      PanelScene.TabIndex = 0;
      // 
      // LabelName
      // 
      LabelName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      LabelName.BackColor = SystemColors.Window;
      LabelName.BorderStyle = BorderStyle.None;
      LabelName.Location = new Point(68, 7);
      LabelName.Margin = new Padding(8, 1, 1, 1);
      LabelName.Name = "LabelName";
      LabelName.ReadOnly = true;
      LabelName.Size = new Size(436, 16);
      LabelName.TabIndex = 29;
      // 
      // ButtonDelete
      // 
      ButtonDelete.Anchor = AnchorStyles.Left;
      ButtonDelete.Image = (Image)resources.GetObject("ButtonDelete.Image");
      ButtonDelete.Location = new Point(950, 4);
      ButtonDelete.Margin = new Padding(0);
      ButtonDelete.Name = "ButtonDelete";
      ButtonDelete.Size = new Size(22, 22);
      ButtonDelete.SizeMode = PictureBoxSizeMode.StretchImage;
      ButtonDelete.TabIndex = 28;
      ButtonDelete.TabStop = false;
      ButtonDelete.Click += ButtonDelete_Click;
      // 
      // ButtonRun
      // 
      ButtonRun.Anchor = AnchorStyles.Left;
      ButtonRun.Image = (Image)resources.GetObject("ButtonRun.Image");
      ButtonRun.Location = new Point(820, 4);
      ButtonRun.Margin = new Padding(0);
      ButtonRun.Name = "ButtonRun";
      ButtonRun.Size = new Size(22, 22);
      ButtonRun.SizeMode = PictureBoxSizeMode.StretchImage;
      ButtonRun.TabIndex = 27;
      ButtonRun.TabStop = false;
      ButtonRun.Click += ButtonRun_Click;
      // 
      // ButtonExpand
      // 
      ButtonExpand.Anchor = AnchorStyles.None;
      ButtonExpand.Image = Properties.Resources.box_open1;
      ButtonExpand.Location = new Point(19, 4);
      ButtonExpand.Margin = new Padding(0);
      ButtonExpand.Name = "ButtonExpand";
      ButtonExpand.Size = new Size(22, 22);
      ButtonExpand.SizeMode = PictureBoxSizeMode.StretchImage;
      ButtonExpand.TabIndex = 26;
      ButtonExpand.TabStop = false;
      ButtonExpand.Click += ButtonExpand_Click;
      // 
      // ButtonEdit
      // 
      ButtonEdit.Anchor = AnchorStyles.None;
      ButtonEdit.Image = (Image)resources.GetObject("ButtonEdit.Image");
      ButtonEdit.Location = new Point(524, 4);
      ButtonEdit.Margin = new Padding(0);
      ButtonEdit.Name = "ButtonEdit";
      ButtonEdit.Size = new Size(22, 22);
      ButtonEdit.SizeMode = PictureBoxSizeMode.StretchImage;
      ButtonEdit.TabIndex = 25;
      ButtonEdit.TabStop = false;
      ButtonEdit.Click += ButtonEdit_Click;
      // 
      // SilentMode
      // 
      SilentMode.Anchor = AnchorStyles.Left;
      SilentMode.Checked = false;
      SilentMode.Location = new Point(573, 3);
      SilentMode.Margin = new Padding(8, 0, 0, 0);
      SilentMode.Name = "SilentMode";
      SilentMode.Size = new Size(172, 24);
      SilentMode.TabIndex = 30;
      SilentMode.TextOff = "Off";
      SilentMode.TextOn = "On";
      SilentMode.Visible = false;
      SilentMode.Click += SilentMode_Click;
      // 
      // VXPageSceneLine
      // 
      AutoScaleDimensions = new SizeF(96F, 96F);
      AutoScaleMode = AutoScaleMode.Dpi;
      Controls.Add(PanelScene);
      Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Margin = new Padding(8, 0, 0, 0);
      MaximumSize = new Size(0, 30);
      MinimumSize = new Size(0, 30);
      Name = "VXPageSceneLine";
      Size = new Size(1050, 30);
      PanelScene.ResumeLayout(false);
      PanelScene.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)ButtonDelete).EndInit();
      ((System.ComponentModel.ISupportInitialize)ButtonRun).EndInit();
      ((System.ComponentModel.ISupportInitialize)ButtonExpand).EndInit();
      ((System.ComponentModel.ISupportInitialize)ButtonEdit).EndInit();
      ResumeLayout(false);
    }

    #endregion

    public TableLayoutPanel PanelScene;
    public PictureBox ButtonExpand;
    public PictureBox ButtonEdit;
    public PictureBox ButtonRun;
    public PictureBox ButtonDelete;
    public VXTextInput LabelName;
    public VXCheckBox SilentMode;
  }
}
