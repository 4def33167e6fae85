using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Presentation.View.Common;

namespace ZENVONEX.Presentation.View
{
  // This class represents one line of the product list. Its columns follow the product page's
  // header: name (with the edit button), type, identify, register and delete.
  public partial class VXPageProductLine : UserControl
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      PanelProduct = new TableLayoutPanel();
      LabelName = new VXTextInput();
      ButtonEdit = new PictureBox();
      LabelGroup = new Label();
      ButtonWink = new PictureBox();
      ButtonOneWay = new PictureBox();
      ButtonDelete = new PictureBox();
      PanelProduct.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)ButtonEdit).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ButtonWink).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ButtonOneWay).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ButtonDelete).BeginInit();
      SuspendLayout();
      // 
      // PanelProduct
      // 
      PanelProduct.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      PanelProduct.ColumnCount = 6;
      PanelProduct.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
      PanelProduct.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
      PanelProduct.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
      PanelProduct.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
      PanelProduct.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
      PanelProduct.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
      PanelProduct.Controls.Add(LabelName, 0, 0);
      PanelProduct.Controls.Add(ButtonEdit, 1, 0);
      PanelProduct.Controls.Add(LabelGroup, 2, 0);
      PanelProduct.Controls.Add(ButtonWink, 3, 0);
      PanelProduct.Controls.Add(ButtonOneWay, 4, 0);
      PanelProduct.Controls.Add(ButtonDelete, 5, 0);
      PanelProduct.Dock = DockStyle.Fill;
      PanelProduct.Location = new Point(0, 0);
      PanelProduct.Margin = new Padding(0);
      PanelProduct.Name = "PanelProduct";
      PanelProduct.RowCount = 1;
      PanelProduct.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      PanelProduct.Size = new Size(800, 30);
      PanelProduct.TabIndex = 0;
      // 
      // LabelName
      // 
      LabelName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      LabelName.BackColor = SystemColors.Window;
      LabelName.BorderStyle = BorderStyle.None;
      LabelName.Location = new Point(8, 7);
      LabelName.Margin = new Padding(8, 1, 1, 1);
      LabelName.Name = "LabelName";
      LabelName.ReadOnly = true;
      LabelName.Size = new Size(291, 16);
      LabelName.TabIndex = 0;
      // 
      // ButtonEdit
      // 
      ButtonEdit.Anchor = AnchorStyles.None;
      ButtonEdit.Location = new Point(319, 4);
      ButtonEdit.Margin = new Padding(0);
      ButtonEdit.Name = "ButtonEdit";
      ButtonEdit.Size = new Size(22, 22);
      ButtonEdit.SizeMode = PictureBoxSizeMode.StretchImage;
      ButtonEdit.TabIndex = 1;
      ButtonEdit.TabStop = false;
      ButtonEdit.Click += ButtonEdit_Click;
      // 
      // LabelGroup
      // 
      LabelGroup.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      LabelGroup.AutoEllipsis = true;
      LabelGroup.Location = new Point(363, 7);
      LabelGroup.Name = "LabelGroup";
      LabelGroup.Size = new Size(174, 16);
      LabelGroup.TabIndex = 2;
      LabelGroup.TextAlign = ContentAlignment.MiddleLeft;
      LabelGroup.UseMnemonic = false;
      // 
      // ButtonWink
      // 
      ButtonWink.Anchor = AnchorStyles.Left;
      ButtonWink.Location = new Point(543, 4);
      ButtonWink.Margin = new Padding(3, 0, 0, 0);
      ButtonWink.Name = "ButtonWink";
      ButtonWink.Size = new Size(22, 22);
      ButtonWink.SizeMode = PictureBoxSizeMode.StretchImage;
      ButtonWink.TabIndex = 3;
      ButtonWink.TabStop = false;
      ButtonWink.Click += ButtonWink_Click;
      // 
      // ButtonOneWay
      // 
      ButtonOneWay.Anchor = AnchorStyles.Left;
      ButtonOneWay.Location = new Point(643, 4);
      ButtonOneWay.Margin = new Padding(3, 0, 0, 0);
      ButtonOneWay.Name = "ButtonOneWay";
      ButtonOneWay.Size = new Size(22, 22);
      ButtonOneWay.SizeMode = PictureBoxSizeMode.StretchImage;
      ButtonOneWay.TabIndex = 4;
      ButtonOneWay.TabStop = false;
      ButtonOneWay.Click += ButtonOneWay_Click;
      // 
      // ButtonDelete
      // 
      ButtonDelete.Anchor = AnchorStyles.Left;
      ButtonDelete.Location = new Point(743, 4);
      ButtonDelete.Margin = new Padding(3, 0, 0, 0);
      ButtonDelete.Name = "ButtonDelete";
      ButtonDelete.Size = new Size(22, 22);
      ButtonDelete.SizeMode = PictureBoxSizeMode.StretchImage;
      ButtonDelete.TabIndex = 5;
      ButtonDelete.TabStop = false;
      ButtonDelete.Click += ButtonDelete_Click;
      // 
      // VXPageProductLine
      // 
      AutoScaleDimensions = new SizeF(96F, 96F);
      AutoScaleMode = AutoScaleMode.Dpi;
      Controls.Add(PanelProduct);
      Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Margin = new Padding(0);
      MaximumSize = new Size(0, 30);
      MinimumSize = new Size(0, 30);
      Name = "VXPageProductLine";
      Size = new Size(800, 30);
      PanelProduct.ResumeLayout(false);
      PanelProduct.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)ButtonEdit).EndInit();
      ((System.ComponentModel.ISupportInitialize)ButtonWink).EndInit();
      ((System.ComponentModel.ISupportInitialize)ButtonOneWay).EndInit();
      ((System.ComponentModel.ISupportInitialize)ButtonDelete).EndInit();
      ResumeLayout(false);
    }

    #endregion

    public TableLayoutPanel PanelProduct;
    public VXTextInput LabelName;
    public PictureBox ButtonEdit;
    public Label LabelGroup;
    public PictureBox ButtonWink;
    public PictureBox ButtonOneWay;
    public PictureBox ButtonDelete;
  }
}
