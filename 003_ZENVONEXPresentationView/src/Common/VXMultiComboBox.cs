/*
 * A drop-down list that picks one item or, with AllowMultiple, ticks several. The box shows Text;
 * a click opens the items in a drop-down. In single mode a click on an item selects it, raises
 * SelectionChangeCommitted and closes the drop-down. In multiple mode a click ticks or unticks the
 * item, raises CheckedItemsChanged and keeps the drop-down open. Closing the drop-down raises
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

	private readonly Label _label = new Label();
	private readonly ToolStripDropDown _dropDown = new ToolStripDropDown();
	private readonly List<int> _checkedIndices = new List<int>();
	private int _selectedIndex = -1;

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
		// A tick keeps the drop-down open in multiple mode.
		_dropDown.Closing += (s, e) => { if (AllowMultiple && e.CloseReason == ToolStripDropDownCloseReason.ItemClicked) e.Cancel = true; };
		_dropDown.Closed += (s, e) => DropDownClosed?.Invoke(this, e);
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
		if (!Enabled || Items.Count == 0) return;
		_dropDown.Items.Clear();
		for (int i = 0; i < Items.Count; i++)
		{
			int index = i;
			var item = new ToolStripMenuItem(Items[i]?.ToString() ?? "")
			{
				Checked = AllowMultiple ? _checkedIndices.Contains(i) : i == _selectedIndex,
				AutoSize = false,
				Width = Math.Max(DropDownWidth, Width),
				Height = 22,
			};
			item.Click += (s, e) => ItemClicked(item, index);
			_dropDown.Items.Add(item);
		}
		_dropDown.Show(this, new Point(0, Height));
	}

	private void ItemClicked(ToolStripMenuItem item, int index)
	{
		if (AllowMultiple)
		{
			item.Checked = !item.Checked;
			SetItemChecked(index, item.Checked);
			CheckedItemsChanged?.Invoke(this, EventArgs.Empty);
		}
		else
		{
			SelectedIndex = index;
			SelectionChangeCommitted?.Invoke(this, EventArgs.Empty);
		}
	}
}
