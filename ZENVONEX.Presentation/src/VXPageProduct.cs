/*
 * Shows a product list narrowed by type checkboxes and a search text, and turns row button clicks
 * into page events. The constructor only stores its arguments, so the list stays empty until
 * Initialize runs. Initialize translates captions, builds one checkbox row per product type and
 * fills the list with no search text. Any checkbox change or search edit reruns FilterProductList,
 * which collects the checked types, clears the table and adds one row per product from
 * ProductListFiltered. Row buttons call back into ProductLine_Click, which forwards a matching
 * event to the handler passed at construction.
 */
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Domain.Product;
using ZENVONEX.Presentation.View.Common;
using ZENVONEX.Presentation.View.Page;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVONEX.Presentation.View
{
    /// <summary>
    /// Page: Список товаров
    /// </summary>
    public partial class VXPageProduct : VXPage
    {
        /// <summary>
        /// Source of the filter types and the filtered products; BuildFilterList and
        /// FilterProductList do nothing while it is null.
        /// </summary>
        IVXApplication _application;

        /// <summary>
        /// Receives every outgoing page event; when null, clicks are dropped because every call
        /// goes through ?.Invoke.
        /// </summary>
        Action<VXPageEvent, Object>? _handler;

        public VXPageProduct(IVXApplication application, Action<VXPageEvent, Object>? handler) 
        {
            // page
            InitializeComponent();

            _application = application;
            _handler = handler;
        }

        public override void Initialize(VXDictionary setup)
        {
            Dock = DockStyle.Fill;

            // text
            ButtonProductSearch.Text = VXLanguage.Translate("product_button_search");
            // The handler runs on EnabledChanged, so the color tracks later Enabled changes:
            // SkyBlue when enabled, ControlLight when disabled.
            ButtonProductSearch.EnabledChanged += (s, e) => { ButtonProductSearch.BackColor = ButtonProductSearch.Enabled ? Color.SkyBlue : SystemColors.ControlLight; };
            ButtonProductCopy.Text = VXLanguage.Translate("product_button_copy");
            ButtonProductCopy.EnabledChanged += (s, e) => { ButtonProductCopy.BackColor = ButtonProductCopy.Enabled ? Color.SkyBlue : SystemColors.ControlLight; };
            // The copy button keeps its click handler but is hidden here, so ProductCopy cannot be
            // raised until Visible is set back to true.
            ButtonProductCopy.Visible = false;
            LabelCaption.Text = VXLanguage.Translate("product_label_caption");
            LabelGroupFilter.Text = VXLanguage.Translate("product_label_group_filter");
            LabelName.Text = VXLanguage.Translate("product_label_name");
            LabelGroup.Text = VXLanguage.Translate("product_label_group");
            LabelIdentify.Text = VXLanguage.Translate("product_label_identify");
            LabelRegister.Text = VXLanguage.Translate("product_label_register");
            LabelDelete.Text = VXLanguage.Translate("product_label_delete");
            PanelButton.BackColor = VXUtility.LighterColor(SystemColors.Control, 0.5f);
            LabelGroupFilter.BackColor = SystemColors.Control;
            PanelFilter.BackColor = SystemColors.Control;
            PanelSearch.BackColor = VXUtility.LighterColor(SystemColors.Control, 0.5f);
            InputSearch.BackColor = VXUtility.LighterColor(SystemColors.Control, 0.5f);

            // Filter rows must exist before the first FilterProductList, because the type filter
            // is read from the checkbox rows in PanelFilterList.
            BuildFilterList();

            // clear
            InputSearch.Text = "";
            FilterProductList("");
        }

        public override void Activate() 
        {
           
        }

        public override void Deactivate() { }

        public void ClearProducts() 
        {
            // Clearing rows, styles and count together keeps RowCount equal to the number of
            // product rows. AddProduct relies on this to place each new row. It also removes the
            // single 100% row the designer creates. The removed rows are disposed, so their
            // window handles do not pile up with every rebuild.
            var lines = PanelProductList.Controls.Cast<Control>().ToList();
            PanelProductList.Controls.Clear();
            lines.ForEach(line => line.Dispose());
            PanelProductList.RowStyles.Clear();
            PanelProductList.RowCount = 0;
        }

        public void AddProduct(VXProduct product)
        {
            // add product row
            PanelProductList.SuspendLayout();
            // Each row receives ProductLine_Click, so its buttons report (product index, button)
            // back to this page.
            var line = new VXPageProductLine(product, ProductLine_Click)
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Top
            };
            // The count is raised first and the row goes at RowCount - 1; for example, with three
            // rows shown, RowCount becomes 4 and the new row lands at index 3.
            PanelProductList.RowCount += 1;

            PanelProductList.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            PanelProductList.Controls.Add(line, 0, PanelProductList.RowCount - 1);
            PanelProductList.ResumeLayout(true);
        }

        public void BuildFilterList()
        {
            if (_application != null)
            {
                PanelFilterList.SuspendLayout();
                PanelFilterList.Controls.Clear();
                PanelFilterList.RowStyles.Clear();
                PanelFilterList.RowCount = 0;
                PanelFilterList.ColumnCount = 1;
                PanelFilterList.GrowStyle = TableLayoutPanelGrowStyle.AddRows;

                // The label key is "product_type_" plus the lowercased type name. Each row's
                // callback reruns the list with an empty search, so toggling a type also clears
                // the search text.
                foreach (var filter in _application.Domain.FilterList)
                {
                    // add filter row
                    var line = new VXPageProductFilterLine(
                        VXLanguage.Translate("product_type_" + filter.ToString().ToLower()),
                        filter,
                        () => { FilterProductList(""); })
                    {
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        Dock = DockStyle.Top,
                        Margin = new Padding(0, 0, 0, 2) 
                    };

                    PanelFilterList.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    // Here the row goes at the current RowCount before it is incremented, which
                    // yields the same index as AddProduct's opposite order.
                    PanelFilterList.Controls.Add(line, 0, PanelFilterList.RowCount);
                    PanelFilterList.RowCount += 1;
                }

                PanelFilterList.ResumeLayout(true);
            }
        }

        void FilterProductList(string? search)
        {
            // Only an exact empty string clears the box; null is passed on unchanged to
            // ProductListFiltered.
            if (search == "")
            {
                InputSearch.Text = "";
            }

            if (_application != null)
            {
                // filter 
                List<VXProductType> filter = new List<VXProductType>();

                // Only checked VXPageProductFilterLine controls add their type; other controls in
                // the panel are skipped.
                foreach (Control control in PanelFilterList.Controls)
                {
                    var filterLine = control as VXPageProductFilterLine;
                    if (filterLine != null && filterLine.Checked)
                    {
                        filter.Add(filterLine.Filter);
                    }
                }

                // list
                ClearProducts();
                foreach (var product in _application.Domain.ProductListFiltered(filter, search))
                {
                    AddProduct(product);
                }
            }
        }

        /// <summary>
        /// Scans column 0 of every row and returns the first line whose own Index equals
        /// productIndex. That Index is the line's property, not its table position. Returns null
        /// when no row matches.
        /// </summary>
        private VXPageProductLine? ProductLineWithIndex(int productIndex) 
        {
            for (int i = 0; i < PanelProductList.RowCount; i++)
            {
                var productLineCell = PanelProductList.GetControlFromPosition(0, i);
                if (productLineCell is VXPageProductLine productLine)
                {
                    if (productLine.Index == productIndex)
                    {
                        return productLine;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Clicks from a row that is no longer in the table are ignored. Edit forwards the row
        /// control itself, the other buttons forward only the index, and any other button value
        /// does nothing.
        /// </summary>
        private void ProductLine_Click(int index, VXPageEvent button)
        {
            // control
            var productLine = ProductLineWithIndex(index); 

            if (productLine != null)
            {
                switch (button)
                {
                    case VXPageEvent.ButtonEdit:
                        {
                            _handler?.Invoke(VXPageEvent.ProductEdit, productLine);
                        }
                        break;
                    case VXPageEvent.ButtonTrash:
                        {
                            _handler?.Invoke(VXPageEvent.ProductDelete, index);
                        }
                        break;
                    case VXPageEvent.ButtonWink:
                        {
                            _handler?.Invoke(VXPageEvent.ProductWink, index);
                        }
                        break;
                    case VXPageEvent.ButtonOneWay:
                        {
                            _handler?.Invoke(VXPageEvent.ProductOneWay, index);
                        }
                        break;
                }
            }
        }

        private void InputSearch_Click(object sender, EventArgs e)
        {
            // The list is refiltered only when the callback reports a change, with the new text as
            // the search.
            InputSearch.EditInput((changed, text) =>
            {
                // change
                if (changed)
                {
                    FilterProductList(text);
                }
            });
        }

        private void ButtonClearSearch_Click(object sender, EventArgs e)
        {
            // Resets to every product of the currently checked types.
            InputSearch.Text = "";
            FilterProductList("");
        }

        private void ButtonProductSearch_Click(object sender, EventArgs e)
        {
            // Filters nothing locally; it only asks the handler for a product card in Search mode.
            _handler?.Invoke(VXPageEvent.ProductSearch, VXProductCardMode.Search);
        }
        private void ButtonProductCopy_Click(object sender, EventArgs e)
        {
            _handler?.Invoke(VXPageEvent.ProductCopy, VXProductCardMode.Copy);
        }
    }
}
