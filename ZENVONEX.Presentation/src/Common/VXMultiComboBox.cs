/*
 * A drop-down list that picks one item or, with AllowMultiple, ticks several. The box shows Text;
 * a click opens the items in a list laid over the form under the box. In single mode a click on
 * an item selects it, raises SelectionChangeCommitted and closes the list. In multiple mode a
 * click ticks or unticks the item and raises CheckedItemsChanged; the list stays open until it
 * loses the focus (a click elsewhere) or gets Enter or Escape. Closing the list raises
 * DropDownClosed. Clearing Items also clears the selection and the ticks.
 */
using System.Collections.ObjectModel;

namespace ZENVONEX.Presentation.View.Common;

public class VXMultiComboBox : UserControl
{
	public class VXItemCollection : Collection<object>
	{
		private readonly VXMultiComboBox _owner;

		public VXItemCollection(VXMultiComboBox owner) { _owner = owner; }

		public void AddRange(object[] items)
		{
			foreach (object item in items) Add(item);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			_owner._checkedIndices.Clear();
			_owner._selectedIndex = -1;
		}
	}

	private const int MAX_VISIBLE_ITEMS = 10;

	private readonly Label _label = new Label();
	// A plain list control on the form rather than a ToolStripDropDown, whose item clicks close it
	// (before the click under Mono) and whose hosted controls Mono lays out wrongly.
	private readonly CheckedListBox _list = new CheckedListBox();
	private Form? _form;
	private readonly List<int> _checkedIndices = new List<int>();
	private int _selectedIndex = -1;
	private bool _filling = false;

	public VXItemCollection Items { get; }
	public bool AllowMultiple { get; set; }
	public int DropDownWidth { get; set; }
	public object? SelectedValue { get; set; }
	/// <summary>
	/// The ticked item positions in ascending order.
	/// </summary>
	public List<int> CheckedIndices => _checkedIndices;

	public int SelectedIndex
	{
		get => _selectedIndex;
		set
		{
			_selectedIndex = (value >= 0 && value < Items.Count) ? value : -1;
			if (_selectedIndex >= 0) Text = Items[_selectedIndex]?.ToString() ?? "";
		}
	}

	public object? SelectedItem
	{
		get => _selectedIndex >= 0 ? Items[_selectedIndex] : null;
		set => SelectedIndex = value == null ? -1 : Items.IndexOf(value);
	}

	public override string Text { get => _label.Text; set => _label.Text = value; }

	public event EventHandler? CheckedItemsChanged;
	public event EventHandler? SelectionChangeCommitted;
	public event ToolStripDropDownClosedEventHandler? DropDownClosed;

	public VXMultiComboBox()
	{
		Items = new VXItemCollection(this);
		BorderStyle = BorderStyle.FixedSingle;
		BackColor = SystemColors.Window;
		_label.Dock = DockStyle.Fill;
		_label.TextAlign = ContentAlignment.MiddleLeft;
		_label.AutoEllipsis = true;
		_label.Text = "";
		_label.Click += (s, e) => OpenDropDown();
		Controls.Add(_label);
		Click += (s, e) => OpenDropDown();

		_list.BorderStyle = BorderStyle.FixedSingle;
		_list.IntegralHeight = false;
		_list.ItemCheck += List_ItemCheck;
		_list.MouseClick += List_MouseClick;
		_list.LostFocus += (s, e) => CloseDropDown(ToolStripDropDownCloseReason.AppClicked);
		_list.KeyDown += (s, e) =>
		{
			if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter) CloseDropDown(ToolStripDropDownCloseReason.Keyboard);
		};
	}

	public void SetItemChecked(int index, bool value)
	{
		if (index < 0 || index >= Items.Count) return;
		if (value && !_checkedIndices.Contains(index))
		{
			_checkedIndices.Add(index);
			_checkedIndices.Sort();
		}
		else if (!value)
		{
			_checkedIndices.Remove(index);
		}
	}

	private void OpenDropDown()
	{
		if (!Enabled || Items.Count == 0 || _form != null) return;
		_form = FindForm();
		if (_form == null) return;
		_filling = true;
		_list.Items.Clear();
		for (int i = 0; i < Items.Count; i++)
		{
			_list.Items.Add(Items[i]?.ToString() ?? "", AllowMultiple ? _checkedIndices.Contains(i) : i == _selectedIndex);
		}
		_filling = false;
		_list.CheckOnClick = AllowMultiple;
		// The drawn item height (Mono's check box rows are taller than ItemHeight) plus the border.
		int itemHeight = Math.Max(_list.ItemHeight, _list.GetItemRectangle(0).Height);
		_list.Size = new Size(Math.Max(DropDownWidth, Width), Math.Min(Items.Count, MAX_VISIBLE_ITEMS) * itemHeight + _list.Height - _list.ClientSize.Height + 8);
		_list.Location = _form.PointToClient(PointToScreen(new Point(0, Height)));
		_form.Controls.Add(_list);
		_list.BringToFront();
		_list.Focus();
	}

	private void CloseDropDown(ToolStripDropDownCloseReason reason)
	{
		if (_form == null) return;
		Form form = _form;
		_form = null;
		form.Controls.Remove(_list);
		DropDownClosed?.Invoke(this, new ToolStripDropDownClosedEventArgs(reason));
	}

	private void List_ItemCheck(object? sender, ItemCheckEventArgs e)
	{
		if (_filling) return;
		if (!AllowMultiple)
		{
			// In single mode the tick only marks the selection, which a click sets.
			e.NewValue = e.CurrentValue;
			return;
		}
		SetItemChecked(e.Index, e.NewValue == CheckState.Checked);
		CheckedItemsChanged?.Invoke(this, EventArgs.Empty);
	}

	private void List_MouseClick(object? sender, MouseEventArgs e)
	{
		if (AllowMultiple) return;
		int index = _list.IndexFromPoint(e.Location);
		if (index < 0) return;
		SelectedIndex = index;
		SelectionChangeCommitted?.Invoke(this, EventArgs.Empty);
		CloseDropDown(ToolStripDropDownCloseReason.ItemClicked);
	}
}
