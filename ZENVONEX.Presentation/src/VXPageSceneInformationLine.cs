/*
 * Builds one fixed-height row under an expanded scene. Without arguments it is the header of the
 * scene's product rows; with a product and its scene information it shows the product's name,
 * translated type and the position the scene sets. Initialize translates the header's captions
 * again after a language change; product rows keep their texts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Common;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.Scene;

namespace ZENVONEX.Presentation.View
{
  // This class represents one line of a scene's product list, or its header.
  public partial class VXPageSceneInformationLine : UserControl
  {
    // True for the header line
    private readonly bool _header;

    // Constructor of the header line.
    public VXPageSceneInformationLine()
    {
      InitializeComponent();

      _header = true;

      // The row fills its container unless the page docks it otherwise
      Dock = DockStyle.Fill;
      DoubleBuffered = true;

      // The header keeps the page's control colour, with bold captions.
      BackColor = SystemColors.Control;
      LabelName.Font = new Font(Font, FontStyle.Bold);
      LabelType.Font = new Font(Font, FontStyle.Bold);
      LabelPosition.Font = new Font(Font, FontStyle.Bold);

      Initialize();
    }

    // Constructor of a product line: the product and the position the scene gives it.
    public VXPageSceneInformationLine(VXProduct product, VXSceneInformation information)
    {
      InitializeComponent();

      _header = false;

      Dock = DockStyle.Fill;
      DoubleBuffered = true;
      BackColor = Color.White;

      LabelName.Text = product.ProductName ?? "";
      LabelType.Text = VXLanguage.Translate("product_type_" + product.Type.ToString().ToLower());
      LabelPosition.Text = information.ParameterValue.Value.ToString() + " %";
    }

    // Sets the header's captions in the current language; product lines are left as they are.
    public void Initialize()
    {
      if (_header)
      {
        LabelName.Text = VXLanguage.Translate("product_label_name");
        LabelType.Text = VXLanguage.Translate("product_label_group");
        LabelPosition.Text = VXLanguage.Translate("scene_label_position");
      }
    }
  }
}
