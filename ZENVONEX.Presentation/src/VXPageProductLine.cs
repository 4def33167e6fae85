/*
 * Builds one fixed-height row for a product and turns every user action on it into a single
 * callback carrying the product's index and an event kind. The constructor copies the index from
 * the product, shows its name and translated type, and paints the row and its nested controls
 * white. Update shows a product's name and type again, for example after a rename. A null handler
 * makes every click a no-op.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Common;
using ZENVONEX.Domain.Product;
using ZENVONEX.Presentation.View.Common;
using ZENVONEX.Presentation.View.Page;

namespace ZENVONEX.Presentation.View
{
  // This class represents one line of the product list.
  public partial class VXPageProductLine : UserControl
  {
    // Store the index of the product
    private int _index;
    // The action to trigger once a button is clicked
    private readonly Action<int, VXPageEvent>? _handler;

    // Get the index of the product
    public int Index { get => _index; }

    public VXPageProductLine(VXProduct product, Action<int, VXPageEvent>? handler)
    {
      // Must run first because it creates the labels and buttons used below.
      InitializeComponent();

      // Store callback event handler
      _handler = handler;

      // Store product's index
      _index = product.Index;

      // Reduce flickering during window redraw
      DoubleBuffered = true;

      // Replace background by white, for this row and every nested control
      BackColor = Color.White;
      this.ApplyBackColor();

      // Init sub control's value
      Update(product);
    }

    // Shows the product's name and its translated type.
    public void Update(VXProduct product)
    {
      LabelName.Text = product.ProductName ?? "";
      LabelGroup.Text = VXLanguage.Translate("product_type_" + product.Type.ToString().ToLower());
    }

    // Click on the edit button
    private void ButtonEdit_Click(object sender, EventArgs e)
    {
      _handler?.Invoke(_index, VXPageEvent.ButtonEdit);
    }

    // Click on the wink (identify) button
    private void ButtonWink_Click(object sender, EventArgs e)
    {
      _handler?.Invoke(_index, VXPageEvent.ButtonWink);
    }

    // Click on the one-way (register) button
    private void ButtonOneWay_Click(object sender, EventArgs e)
    {
      _handler?.Invoke(_index, VXPageEvent.ButtonOneWay);
    }

    // Click on trash (delete) button
    private void ButtonDelete_Click(object sender, EventArgs e)
    {
      _handler?.Invoke(_index, VXPageEvent.ButtonTrash);
    }
  }
}
