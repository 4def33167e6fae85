/*
 * One row of the product page's type filter: a check box captioned with the translated type.
 * Ticking or unticking it calls the handler, which refilters the product list from the ticked
 * rows' Filter values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Domain.Product;

namespace ZENVONEX.Presentation.View
{
  public class VXPageProductFilterLine : UserControl
  {
    // The product type this row filters for
    private readonly VXProductType _filter;
    // The action to trigger once the check box changes
    private readonly Action? _handler;

    public CheckBox CheckBoxFilter;

    // The product type this row filters for
    public VXProductType Filter { get => _filter; }

    // True while the row's type is ticked
    public bool Checked { get => CheckBoxFilter.Checked; set => CheckBoxFilter.Checked = value; }

    public VXPageProductFilterLine(string text, VXProductType filter, Action? handler)
    {
      InitializeComponent();

      _filter = filter;
      CheckBoxFilter.Text = text;
      _handler = handler;
    }

    private void CheckBoxFilter_CheckedChanged(object? sender, EventArgs e)
    {
      _handler?.Invoke();
    }

    private void InitializeComponent()
    {
      CheckBoxFilter = new CheckBox();
      SuspendLayout();
      // 
      // CheckBoxFilter
      // 
      CheckBoxFilter.AutoEllipsis = true;
      CheckBoxFilter.Dock = DockStyle.Fill;
      CheckBoxFilter.Margin = new Padding(0);
      CheckBoxFilter.Name = "CheckBoxFilter";
      CheckBoxFilter.Padding = new Padding(8, 0, 0, 0);
      CheckBoxFilter.TabIndex = 0;
      CheckBoxFilter.UseMnemonic = false;
      CheckBoxFilter.CheckedChanged += CheckBoxFilter_CheckedChanged;
      // 
      // VXPageProductFilterLine
      // 
      AutoScaleDimensions = new SizeF(96F, 96F);
      AutoScaleMode = AutoScaleMode.Dpi;
      Controls.Add(CheckBoxFilter);
      Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Margin = new Padding(0);
      MinimumSize = new Size(0, 26);
      Name = "VXPageProductFilterLine";
      Size = new Size(200, 26);
      ResumeLayout(false);
    }
  }
}
