using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVONEX.Presentation.View
{
  // This class represents one line of a scene's product list, or its header. Its columns follow
  // the scene line: the name under the scene name, the type under the silent mode switch and the
  // position under the run button.
  public partial class VXPageSceneInformationLine : UserControl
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
      PanelInformation = new TableLayoutPanel();
      LabelName = new Label();
      LabelType = new Label();
      LabelPosition = new Label();
      PanelInformation.SuspendLayout();
      SuspendLayout();
      // 
      // PanelInformation
      // 
      PanelInformation.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      PanelInformation.ColumnCount = 6;
      PanelInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
      PanelInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 445F));
      PanelInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
      PanelInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 255F));
      PanelInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
      PanelInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
      PanelInformation.Controls.Add(LabelName, 1, 0);
      PanelInformation.Controls.Add(LabelType, 3, 0);
      PanelInformation.Controls.Add(LabelPosition, 4, 0);
      PanelInformation.Dock = DockStyle.Fill;
      PanelInformation.Location = new Point(0, 0);
      PanelInformation.Margin = new Padding(0);
      PanelInformation.Name = "PanelInformation";
      PanelInformation.RowCount = 1;
      PanelInformation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      PanelInformation.Size = new Size(1050, 26);
      PanelInformation.TabIndex = 0;
      // 
      // LabelName
      // 
      LabelName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      LabelName.AutoEllipsis = true;
      LabelName.Location = new Point(68, 5);
      LabelName.Margin = new Padding(8, 1, 1, 1);
      LabelName.Name = "LabelName";
      LabelName.Size = new Size(436, 16);
      LabelName.TabIndex = 0;
      LabelName.TextAlign = ContentAlignment.MiddleLeft;
      LabelName.UseMnemonic = false;
      // 
      // LabelType
      // 
      LabelType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      LabelType.AutoEllipsis = true;
      LabelType.Location = new Point(573, 5);
      LabelType.Margin = new Padding(8, 1, 1, 1);
      LabelType.Name = "LabelType";
      LabelType.Size = new Size(246, 16);
      LabelType.TabIndex = 1;
      LabelType.TextAlign = ContentAlignment.MiddleLeft;
      LabelType.UseMnemonic = false;
      // 
      // LabelPosition
      // 
      LabelPosition.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      LabelPosition.AutoEllipsis = true;
      LabelPosition.Location = new Point(820, 5);
      LabelPosition.Margin = new Padding(0, 1, 1, 1);
      LabelPosition.Name = "LabelPosition";
      LabelPosition.Size = new Size(129, 16);
      LabelPosition.TabIndex = 2;
      LabelPosition.TextAlign = ContentAlignment.MiddleLeft;
      LabelPosition.UseMnemonic = false;
      // 
      // VXPageSceneInformationLine
      // 
      AutoScaleDimensions = new SizeF(96F, 96F);
      AutoScaleMode = AutoScaleMode.Dpi;
      Controls.Add(PanelInformation);
      Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Margin = new Padding(8, 0, 0, 0);
      MaximumSize = new Size(0, 26);
      MinimumSize = new Size(0, 26);
      Name = "VXPageSceneInformationLine";
      Size = new Size(1050, 26);
      PanelInformation.ResumeLayout(false);
      ResumeLayout(false);
    }

    #endregion

    public TableLayoutPanel PanelInformation;
    public Label LabelName;
    public Label LabelType;
    public Label LabelPosition;
  }
}
