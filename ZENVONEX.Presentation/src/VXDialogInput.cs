/*
 * Edits one hardware input assignment on a private copy of the connection and, in group mode, a
 * private copy of the group, so the caller's objects stay unchanged until it reads Connection and
 * Group. The constructor sets the static texts and the slider state. The host then calls
 * LocalizeDialog, which decides edit or new mode, works out the product type or scene from
 * ActionID and runs LoadConnectionMode. Every user event changes _connection or _group and then
 * calls LoadConnectionMode again, which rebuilds all combo boxes, the Save button state and the
 * slider panel from that state. _portList ties positions in the input combo back to port numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZENVONEX.Common;
using ZENVONEX.Domain;
using ZENVONEX.Domain.Command;
using ZENVONEX.Domain.Connection;
using ZENVONEX.Domain.Group;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.Scene;

namespace ZENVONEX.Presentation.View
{
    /// <summary>
    /// Hosted inside a VXDialog that arrives through LocalizeDialog. Until then _dialog is null,
    /// which is why EnableSaveButton calls the host's buttons with null-conditional access.
    /// </summary>
    public class VXDialogInput : VXDialogBase
    {
        /// <summary>
        /// Host dialog that owns the caption and the Cancel and Action buttons. It is set in
        /// LocalizeDialog.
        /// </summary>
        private VXDialog _dialog;
        private IVXDomain _domain;
        private VXConnection _connection;
        /// <summary>
        /// Working copy of the group. In group mode its ProductList holds the indices of the
        /// checked products.
        /// </summary>
        private VXGroup _group;
        /// <summary>
        /// Product type chosen in step 2. While it is AllTypes (none chosen), the product list is disabled and
        /// Save stays off in group and product mode.
        /// </summary>
        private VXProductType _productType;
        /// <summary>
        /// Scene chosen in scene mode. Null keeps Save disabled.
        /// </summary>
        private VXScene _scene;
        /// <summary>
        /// True when the connection already has an input (Index below 10). It then locks the mode
        /// radio buttons and the input combo.
        /// </summary>
        private bool _editMode;
        private VXConnectionAssignment _connectionAssignment;
        /// <summary>
        /// Runs parallel to the items of ComboBoxAvailableInputs: entry i is the port number behind
        /// item i. It is refilled every time AvailablePortNameList runs.
        /// </summary>
        private List<int> _portList = new List<int>();
        /// <summary>
        /// Designer width, captured so that scene mode's wider combo can return to normal in the
        /// other modes.
        /// </summary>
        private int _comboAssignWidth;
        /// <summary>
        /// Entry 0 is the translated "none" text and entries 1 to 5 are letters. OutputOK and
        /// OutputError store an index into this array.
        /// </summary>
        private readonly string[] _channelOutput = new string[] { VXLanguage.Translate("dialog_input_combo_select_none"), "A", "B", "C", "D", "E" };

        /// <summary>
        /// Returns the edited clone, not the connection passed to the constructor.
        /// </summary>
        public VXConnection Connection { get { return _connection; } }
        public VXGroup Group { get { return _group; } }

        /// <summary>
        /// Only the clone is edited afterwards. The original argument is read just for the initial
        /// position types further down.
        /// </summary>
        public VXDialogInput(VXConnection connection, IVXDomain domain)
        {
            InitializeComponent();

            // clone connection so it will not changed by the dialog
            _connection = new VXConnection(connection);
            // Gives LinkedPosition the linked connection's position, so the second slider and its
            // radio buttons have a value to work on.
            if (_connection.LinkedConnection != null)
                _connection.LinkedPosition = _connection.LinkedConnection.Position;

            _domain = domain;
            // Read before any mode switch, because LoadAssign widens the combo in scene mode.
            _comboAssignWidth = ComboBoxAssign.Width;

            // if a group is active then clone it so it will not changed byt the dialog
            var item = _domain.GroupWithIndex(_connection.ActionID);
            // ActionID is used as a group index here. If no group matches, a fresh group is named
            // from the current count, e.g. 3 existing groups give "Group 3".
            if (item != null)
            {
                _group = new VXGroup(item);
            }
            else
            {
                _group = new VXGroup("Group " + _domain.GroupList.Count.ToString());
            }

            LabelStep1.Text = VXLanguage.Translate("dialog_input_step_1");
            LabelHeader1.Text = VXLanguage.Translate("dialog_input_text_1");
            RadioButtonGroup.Text = VXLanguage.Translate("dialog_input_radio_group");
            RadioButtonProduct.Text = VXLanguage.Translate("dialog_input_radio_product");
            RadioButtonScene.Text = VXLanguage.Translate("dialog_input_radio_scene");

            LabelStep2.Text = VXLanguage.Translate("dialog_input_step_2");
            // The key comes from the lowercased assignment name, e.g. group gives
            // "dialog_input_text_2_group". LoadConnectionMode sets it again on every mode change.
            LabelHeader2.Text = VXLanguage.Translate("dialog_input_text_2_" + _connection.Assignment.ToString().ToLower());

            LabelStep3.Text = VXLanguage.Translate("dialog_input_step_3");
            LabelAvailableInputs.Text = VXLanguage.Translate("dialog_input_available_inputs");

            LabelStep4.Text = VXLanguage.Translate("dialog_input_step_4");
            LabelHeader4.Text = VXLanguage.Translate("dialog_input_text_4");
            LabelOK.Text = VXLanguage.Translate("dialog_output_checkbox_ok");
            LabelError.Text = VXLanguage.Translate("dialog_output_checkbox_error");

            LabelStep5.Text = VXLanguage.Translate("dialog_input_step_5");
            LabelHeader5.Text = VXLanguage.Translate("dialog_input_text_5");
            LabelInput1.Text = VXLanguage.Translate("dialog_input_input_1");
            RadioButtonPosition1.Text = VXLanguage.Translate("dialog_input_radio_position_1");
            RadioButtonStep1.Text = VXLanguage.Translate("dialog_input_radio_step_1");
            LabelInput2.Text = VXLanguage.Translate("dialog_input_input_2");
            RadioButtonPosition2.Text = VXLanguage.Translate("dialog_input_radio_position_2");
            RadioButtonStep2.Text = VXLanguage.Translate("dialog_input_radio_step_2");

            // Provisional choice only. LocalizeDialog sets all three radio buttons from the
            // connection's assignment.
            RadioButtonGroup.Checked = true;

            // make lists not editable from keyboard
            ComboBoxAssign.KeyPress += (s, e) => e.Handled = true;
            ComboBoxAssign.KeyDown += (s, e) => e.SuppressKeyPress = true;
            ComboBoxAssignList.KeyPress += (s, e) => e.Handled = true;
            ComboBoxAssignList.KeyDown += (s, e) => e.SuppressKeyPress = true;
            ComboBoxAvailableInputs.KeyPress += (s, e) => e.Handled = true;
            ComboBoxAvailableInputs.KeyDown += (s, e) => e.SuppressKeyPress = true;
            ComboBoxOK.KeyPress += (s, e) => e.Handled = true;
            ComboBoxOK.KeyDown += (s, e) => e.SuppressKeyPress = true;

            // init screen elements if position input
            if (connection.Position.Type == PositionType.Absolute)
                RadioButtonPosition1_Click(RadioButtonPosition1, new EventArgs());
            // The click handlers are called directly so that each slider gets its range and a
            // clamped value before it is assigned below. A TrackBar throws when Value falls
            // outside Minimum and Maximum.
            if (connection.Position.Type == PositionType.Relative)
                RadioButtonStep1_Click(RadioButtonStep1, new EventArgs());
            if (connection.LinkedConnection != null)
            {
                if (connection.LinkedConnection.Position.Type == PositionType.Absolute)
                    RadioButtonPosition2_Click(RadioButtonPosition2, new EventArgs());
                if (connection.LinkedConnection.Position.Type == PositionType.Relative)
                    RadioButtonStep2_Click(RadioButtonStep2, new EventArgs());
            }

            // The handler is also called explicitly, because a TrackBar raises ValueChanged only
            // on a real change. If the stored value equals the designer's 50, the text box would
            // otherwise stay empty.
            SliderPosition1.Value = _connection.Position.Value;
            SliderPosition1_ValueChanged(SliderPosition1, new EventArgs());
            if (_connection.LinkedConnection != null)
            {
                SliderPosition2.Value = _connection.LinkedConnection.Position.Value;
                SliderPosition2_ValueChanged(SliderPosition2, new EventArgs());
            }

        }

        /// <summary>
        /// The host calls this once it has wrapped the control. Only from here on can the Action
        /// button be enabled or disabled.
        /// </summary>
        public override void LocalizeDialog(VXDialog dialog)
        {
            _dialog = dialog;

            // CONNECTION_INPUT_INVALID or higher is what the handlers store when no input is
            // selected, so a lower index means the connection already owns an input.
            _editMode = _connection.Index < VXConnection.CONNECTION_INPUT_INVALID;

            // Set caption based on new input or input edit
            if (_editMode)
            {
                _dialog.LabelCaption.Text = VXLanguage.Translate("dialog_input_caption_edit");
            }
            else
            {
                _dialog.LabelCaption.Text = VXLanguage.Translate("dialog_input_caption_new");
                if (_connection.LinkedConnection != null)
                    _connection.LinkedPosition.Value = 100;
            }

            _dialog.ButtonCancel.Text = VXLanguage.Translate("dialog_input_button_cancel");
            _dialog.ButtonAction.Text = VXLanguage.Translate("dialog_input_button_action");

            _dialog.ButtonCancelNormal();
            // Starts disabled. EnableSaveButton, run at the end of LoadConnectionMode, decides the
            // real state.
            _dialog.ButtonActionDisable();

            // Set radio buttons
            RadioButtonGroup.Enabled = !_editMode;
            // In edit mode the assignment is fixed, so all three choices are disabled and only the
            // stored one is checked.
            RadioButtonGroup.Checked = _connection.Assignment == VXConnectionAssignment.Group;
            RadioButtonProduct.Enabled = !_editMode;
            RadioButtonProduct.Checked = _connection.Assignment == VXConnectionAssignment.Product;
            RadioButtonScene.Enabled = !_editMode;
            RadioButtonScene.Checked = _connection.Assignment == VXConnectionAssignment.Scene;

            // Set product type and scene variables
            switch (_connection.Assignment)
            {
                // take product type from last product of the group
                case VXConnectionAssignment.Group:
                    // The group's type is taken from its last product, e.g. ProductList [3, 7]
                    // gives product 7's type. An empty or unknown group leaves _productType
                    // unchanged.
                    var item = _domain.GroupWithIndex(_connection.ActionID);
                    if (item != null)
                    {
                        if (item.ProductList.Count > 0)
                        {
                            var product = _domain.ProductWithIndex(item.ProductList.Last());
                            if (product != null)
                                _productType = product.Type;
                        }
                    }
                    break;
                // take product type from product
                case VXConnectionAssignment.Product:
                    var product2 = _domain.ProductWithIndex(_connection.ActionID);
                    if (product2 != null)
                        _productType = product2.Type;
                    break;
                // set scene
                case VXConnectionAssignment.Scene:
                    _scene = _domain.SceneWithIndex(_connection.ActionID);
                    break;
            }

            // Builds the whole screen for the assignment found above.
            LoadConnectionMode();
        }

        /// <summary>
        /// Central refresh. The combos load first, because EnableSaveButton and EnableSliderPanel
        /// read the state those loads settle (for example the "none" text when no input is free).
        /// </summary>
        private void LoadConnectionMode()
        {
            _connectionAssignment = _connection.Assignment;
            LabelHeader2.Text = VXLanguage.Translate("dialog_input_text_2_" + _connection.Assignment.ToString().ToLower());

            LoadAssign();
            LoadAssignList();
            LoadAvailableInputs();
            LoadAvailableOutputs();

            EnableSaveButton();
            EnableSliderPanel();
        }

        /// <summary>
        /// Fills the first combo of step 2 with product types for group and product mode, or with
        /// scene names for scene mode, and shows the current choice as text.
        /// </summary>
        private void LoadAssign()
        {
            ComboBoxAssign.Items.Clear();

            switch (_connection.Assignment)
            {
                case VXConnectionAssignment.Group:
                    ComboBoxAssign.Width = _comboAssignWidth;
                    // Uses FilterList's types, translated and without the group type itself.
                    ComboBoxAssign.Items.AddRange(GroupNameList(_domain.FilterList.ToList()));
                    ComboBoxAssign.Text = _productType != VXProductType.AllTypes ? VXLanguage.Translate("product_type_" + _productType.ToString().ToLower()) : VXLanguage.Translate("dialog_input_combo_select_type");
                    break;
                case VXConnectionAssignment.Product:
                    ComboBoxAssign.Width = _comboAssignWidth;
                    ComboBoxAssign.Items.AddRange(GroupNameList(_domain.FilterList.ToList()));
                    ComboBoxAssign.Text = _productType != VXProductType.AllTypes ? VXLanguage.Translate("product_type_" + _productType.ToString().ToLower()) : VXLanguage.Translate("dialog_input_combo_select_type");
                    break;
                case VXConnectionAssignment.Scene:
                    // Scene names need more room, e.g. a 160 px combo becomes 400 px. The other
                    // cases restore the saved width.
                    ComboBoxAssign.Width = (int)(_comboAssignWidth * 2.5);
                    ComboBoxAssign.Items.AddRange(SceneNameList(_domain.SceneList.ToList()));
                    ComboBoxAssign.Text = _scene != null ? _scene.Name : VXLanguage.Translate("dialog_input_combo_select_scene");
                    break;
            }
        }

        /// <summary>
        /// Fills the second combo of step 2: a multi-select list in group mode, a single-select
        /// list in product mode, and hidden in scene mode.
        /// </summary>
        private void LoadAssignList()
        {
            VXDebug.WriteLine("Load assign list");

            ComboBoxAssignList.Items.Clear();

            switch (_connection.Assignment)
            {
                case VXConnectionAssignment.Group:
                    var productList = _domain.ProductListWithType(_productType);
                    ComboBoxAssignList.Visible = true;
                    ComboBoxAssignList.Enabled = _productType != VXProductType.AllTypes;
                    ComboBoxAssignList.AllowMultiple = true;
                    ComboBoxAssignList.Items.AddRange(ProductNameList(productList.ToList()));
                    // Item i of the combo and element i of productList come from the same list, so
                    // products already in the group are checked again after every rebuild.
                    for (int i = 0; i < productList.Count; i++)
                        if (_group.ProductList.Contains(productList.ElementAt(i).Index))
                            ComboBoxAssignList.SetItemChecked(i, true);
                    string countMessage = VXLanguage.Translate("dialog_input_combo_select_" + _connection.Assignment.ToString().ToLower());
                    // The translated text carries a {{count}} placeholder, e.g. 3 grouped products
                    // turn it into "…3…".
                    countMessage = countMessage.Replace("{{count}}", _group.ProductList.Count.ToString());
                    ComboBoxAssignList.Text = countMessage;
                    break;
                case VXConnectionAssignment.Product:
                    ComboBoxAssignList.Visible = true;
                    ComboBoxAssignList.Enabled = _productType != VXProductType.AllTypes;
                    ComboBoxAssignList.AllowMultiple = false;
                    ComboBoxAssignList.Items.AddRange(ProductNameList(_domain.ProductListWithType(_productType).ToList()));
                    VXProduct product = _domain.ProductWithIndex(_connection.ActionID);
                    // Shows the product stored in ActionID, or a prompt when no product matches.
                    ComboBoxAssignList.Text = product != null ? product.ProductName : VXLanguage.Translate("dialog_input_combo_select_" + _connection.Assignment.ToString().ToLower());
                    break;
                case VXConnectionAssignment.Scene:
                    ComboBoxAssignList.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Lists the free ports. The connection's own input is shown only as text, so an edited
        /// input appears even though it is not among the free ones.
        /// </summary>
        private void LoadAvailableInputs()
        {
            ComboBoxAvailableInputs.Items.Clear();
            ComboBoxAvailableInputs.Items.AddRange(AvailablePortNameList(_domain.AvailableConnectionList.ToList()));

            switch (_connection.Assignment)
            {
                case VXConnectionAssignment.Group:
                    LabelHeader3.Text = VXLanguage.Translate("dialog_input_text_3_double");
                    // Clearing bit 0 gives the even first port of a pair, e.g. Index 5 gives 4 and
                    // the text "…5, 6", since port numbers are shown counted from 1.
                    int portIndex = (_connection.Index & 254);
                    ComboBoxAvailableInputs.Text = _connection.Index >= VXConnection.CONNECTION_INPUT_INVALID ? VXLanguage.Translate("dialog_input_combo_select_input") : VXLanguage.Translate("dialog_input_combo_input") + (portIndex + 1).ToString() + ", " + (portIndex + 2).ToString();
                    EnableAvailableInputs(portIndex);
                    break;
                case VXConnectionAssignment.Product:
                case VXConnectionAssignment.Scene:
                    LabelHeader3.Text = VXLanguage.Translate("dialog_input_text_3_single");
                    // Single inputs are also shown counted from 1, e.g. Index 3 shows as "…4".
                    ComboBoxAvailableInputs.Text = _connection.Index >= VXConnection.CONNECTION_INPUT_INVALID ? VXLanguage.Translate("dialog_input_combo_select_input") : VXLanguage.Translate("dialog_input_combo_input") + (_connection.Index + 1).ToString();
                    EnableAvailableInputs(_connection.Index);
                    break;
            }
        }

        /// <summary>
        /// Both output combos get the same six entries. Stored values are clamped into the array
        /// first, e.g. 9 becomes 5 ("E"), so the text lookup cannot go out of range.
        /// </summary>
        private void LoadAvailableOutputs()
        {
            ComboBoxOK.Items.Clear();
            ComboBoxOK.Items.AddRange(_channelOutput);
            _connection.OutputOK = (byte)Math.Min(_connection.OutputOK, _channelOutput.Length - 1);
            ComboBoxOK.Text = _channelOutput[_connection.OutputOK];

            ComboBoxError.Items.Clear();
            ComboBoxError.Items.AddRange(_channelOutput);
            _connection.OutputError = (byte)Math.Min(_connection.OutputError, _channelOutput.Length - 1);
            ComboBoxError.Text = _channelOutput[_connection.OutputError];
        }

        /// <summary>
        /// Locks the combo in edit mode or when no free port exists. With no input chosen it then
        /// shows the "none" text instead of the selection prompt.
        /// </summary>
        private void EnableAvailableInputs(int index)
        {
            if (ComboBoxAvailableInputs.Items.Count == 0 || _editMode == true)
            {
                ComboBoxAvailableInputs.Enabled = false;
                if (_connection.Index >= VXConnection.CONNECTION_INPUT_INVALID)
                    ComboBoxAvailableInputs.Text = VXLanguage.Translate("dialog_input_combo_select_none");
            }
            else
            {
                ComboBoxAvailableInputs.Enabled = true;
            }
        }

        /// <summary>
        /// Save needs an input (Index below 10) plus, per mode: a product type and at least one
        /// grouped product, a product type and an existing ActionID product, or a chosen scene. Any
        /// other assignment value disables it.
        /// </summary>
        private void EnableSaveButton()
        {
            bool enable = true;

            switch (_connection.Assignment)
            {
                case VXConnectionAssignment.Group:
                    if (_productType == VXProductType.AllTypes) enable = false;
                    if (_group.ProductList.Count == 0) enable = false;
                    if (_connection.Index >= VXConnection.CONNECTION_INPUT_INVALID) enable = false;
                    break;
                case VXConnectionAssignment.Product:
                    if (_productType == VXProductType.AllTypes) enable = false;
                    if (_domain.ProductWithIndex(_connection.ActionID) == null) enable = false;
                    if (_connection.Index >= VXConnection.CONNECTION_INPUT_INVALID) enable = false;
                    break;
                case VXConnectionAssignment.Scene:
                    if (_scene == null) enable = false;
                    if (_connection.Index >= VXConnection.CONNECTION_INPUT_INVALID) enable = false;
                    break;
                default:
                    enable = false;
                    break;
            }

            if (enable)
                _dialog?.ButtonActionEnable();
            else
                _dialog?.ButtonActionDisable();
        }

        /// <summary>
        /// The target panel is shown only for a group with an assigned input pair. The labels show
        /// the pair counted from 1, e.g. Index 4 gives 5 and 6.
        /// </summary>
        private void EnableSliderPanel()
        {
            if (_connection.Assignment == VXConnectionAssignment.Group && _connection.Index < VXConnection.CONNECTION_INPUT_INVALID)
            {
                PanelStep5.Visible = true;
                LabelInput1.Text = VXLanguage.Translate("dialog_input_input_1").Replace("{{input}}", (_connection.Index + 1).ToString());
                LabelInput2.Text = VXLanguage.Translate("dialog_input_input_1").Replace("{{input}}", (_connection.Index + 2).ToString());
                SliderPosition1.Value = _connection.Position.Value;
                if (_connection.LinkedConnection != null)
                    SliderPosition2.Value = _connection.LinkedPosition.Value;
            }
            else
            {
                PanelStep5.Visible = false;
            }
        }

        /// <summary>
        /// Translates each filter type into a label and skips the group type.
        /// </summary>
        private string[] GroupNameList(List<VXProductType> filterList)
        {
            List<string> groupNames = new List<string>();
            foreach (var item in filterList)
            {
                if (item != VXProductType.AllTypes)
                    groupNames.Add(VXLanguage.Translate("product_type_" + item.ToString().ToLower()));
            }
            return groupNames.ToArray();
        }

        private string[] SceneNameList(List<VXScene> sceneList)
        {
            List<string> names = new List<string>();
            foreach (var item in sceneList)
            {
                names.Add(item.Name);
            }
            return names.ToArray();
        }

        /// <summary>
        /// Products with an empty name show their translated type instead, so no list item is
        /// blank.
        /// </summary>
        private string[] ProductNameList(List<VXProduct> productList, List<int> groupList = null)
        {
            List<string> names = new List<string>();
            foreach (var item in productList)
            {
                string name = item.ProductName;
                if (name.Length == 0)
                    name = VXLanguage.Translate("product_type_" + item.Type.ToString().ToLower());
                names.Add(name);
            }
            return names.ToArray();
        }

        /// <summary>
        /// Builds the labels for the free ports and refills _portList in the same order, which is
        /// what the selection handler relies on.
        /// </summary>
        private string[] AvailablePortNameList(List<int> portList)
        {
            List<string> names = new List<string>();
            _portList.Clear();

            if (_connection.Assignment == VXConnectionAssignment.Group)
            {
                // Example: free ports [0, 1, 2, 4, 5] give pairs 0 and 4, shown as "…1, 2" and
                // "…5, 6". Port 2 is dropped because 3 is taken, and odd ports never start a pair.
                foreach (var item in portList)
                {
                    // for groups check for aligned port numbers which are free
                    if ((item & 1) == 0 && portList.Contains(item + 1))
                    {
                        _portList.Add(item);
                        string name = VXLanguage.Translate("dialog_input_combo_input") + (item + 1).ToString() + ", " + (item + 2).ToString();
                        names.Add(name);
                    }
                }
            }
            else
            {
                // Single inputs accept every free port.
                foreach (var item in portList)
                {
                    _portList.Add(item);
                    string name = VXLanguage.Translate("dialog_input_combo_input") + (item + 1).ToString();
                    names.Add(name);
                }
            }

            return names.ToArray();
        }

        #region === ACTIONS ===

        /// <summary>
        /// Invoke runs the body on the UI thread before returning. Switching the mode rebuilds
        /// every step for the new assignment.
        /// </summary>
        private void RadioButtonInputType_Click(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                if (sender == RadioButtonGroup)
                {
                    _connection.Assignment = VXConnectionAssignment.Group;
                    LoadConnectionMode();
                }
                else if (sender == RadioButtonProduct)
                {
                    _connection.Assignment = VXConnectionAssignment.Product;
                    LoadConnectionMode();
                }
                else if (sender == RadioButtonScene)
                {
                    _connection.Assignment = VXConnectionAssignment.Scene;
                    LoadConnectionMode();
                }
            }));
        }
        /// <summary>
        /// In group and product mode the selection picks a product type from FilterList, less the
        /// group type, by position. In scene mode it picks a scene from SceneList.
        /// </summary>
        private void ComboBoxAssign_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                switch (_connection.Assignment)
                {
                    case VXConnectionAssignment.Group:
                    case VXConnectionAssignment.Product:
                        int index = ComboBoxAssign.SelectedIndex;
                        var types = _domain.FilterList.FindAll(type => type != VXProductType.AllTypes);
                        if (index < 0 || index >= types.Count)
                        {
                            _productType = VXProductType.AllTypes;
                        }
                        else
                        {
                            _productType = types[ComboBoxAssign.SelectedIndex];
                        }
                        // The checked products belong to the old type, so the group is emptied
                        // whenever the type changes.
                        _group.ProductList.Clear();
                        LoadConnectionMode();
                        break;
                    case VXConnectionAssignment.Scene:
                        int sceneIndex = ComboBoxAssign.SelectedIndex;
                        if (sceneIndex < 0 || sceneIndex >= _domain.SceneList.Count)
                        {
                            // With no valid scene, _scene is cleared, which keeps Save disabled.
                            _connection.ActionID = 10;
                            _scene = null;
                        }
                        else
                        {
                            _scene = _domain.SceneList[ComboBoxAssign.SelectedIndex];
                            _connection.ActionID = _scene.Index;
                        }
                        LoadConnectionMode();
                        break;
                }
            }));
        }

        /// <summary>
        /// Updates only the count text while items are ticked. The group itself changes when the
        /// dropdown closes.
        /// </summary>
        private void ComboBoxAssignList_CheckedItemsChanged(object sender, EventArgs e)
        {
            int count = ComboBoxAssignList.CheckedIndices.Count;
            string countMessage = VXLanguage.Translate("dialog_input_combo_select_" + _connection.Assignment.ToString().ToLower());
            countMessage = countMessage.Replace("{{count}}", count.ToString());
            ComboBoxAssignList.Text = countMessage;
        }
        /// <summary>
        /// Commits the selection when the dropdown closes. CheckedIndices and SelectedIndex refer
        /// to positions in ProductListWithType(_productType), the same list the combo was filled
        /// from.
        /// </summary>
        private void ComboBoxAssignList_DropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            Invoke(new Action(() =>
            {
                switch (_connection.Assignment)
                {
                    case VXConnectionAssignment.Group:
                        _group.ProductList.Clear();
                        foreach (var item in ComboBoxAssignList.CheckedIndices)
                        {
                            var selection = _domain.ProductListWithType(_productType).ToList()[item];
                            _group.ProductList.Add(selection.Index);
                        }
                        LoadConnectionMode();
                        break;
                    case VXConnectionAssignment.Product:
                        int index = ComboBoxAssignList.SelectedIndex;
                        if (index >= 0 && index < _domain.ProductList.Count)
                        {
                            var selection = _domain.ProductListWithType(_productType).ToList()[index];
                            _connection.ActionID = selection.Index;
                        }
                        LoadConnectionMode();
                        break;
                }
            }));
        }

        /// <summary>
        /// Turns the chosen item into a port number through _portList. Anything out of range stores
        /// CONNECTION_INPUT_INVALID, which every check treats as "no input".
        /// </summary>
        private void ComboBoxAvailableInputs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                int index = ComboBoxAvailableInputs.SelectedIndex;
                if (index < 0 || index >= _portList.Count)
                {
                    _connection.Index = VXConnection.CONNECTION_INPUT_INVALID;
                }
                else
                {
                    _connection.Index = (byte)_portList[index];
                    if (_connection.LinkedConnection != null)
                        _connection.LinkedConnection.Index = (_connection.Index & 1) == 1 ? (byte)(_connection.Index & 254) : (byte)(_connection.Index | 1);
                }
                LoadConnectionMode();
            }));
        }

        /// <summary>
        /// Both output combos share this handler. An invalid index falls back to 0 ("none"), and
        /// the linked input gets the same channel so both inputs of a pair report to the same
        /// outputs.
        /// </summary>
        private void ComboBoxAvailableOutputs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                if (sender == ComboBoxOK)
                {
                    int index = ComboBoxOK.SelectedIndex;
                    _connection.OutputOK = index < 0 || index >= _channelOutput.Length ? (byte)0 : (byte)index;
                    if (_connection.LinkedConnection != null)
                        _connection.LinkedConnection.OutputOK = index < 0 || index >= _channelOutput.Length ? (byte)0 : (byte)index;
                }
                else if (sender == ComboBoxError)
                {
                    int index = ComboBoxError.SelectedIndex;
                    _connection.OutputError = index < 0 || index >= _channelOutput.Length ? (byte)0 : (byte)index;
                    if (_connection.LinkedConnection != null)
                        _connection.LinkedConnection.OutputError = index < 0 || index >= _channelOutput.Length ? (byte)0 : (byte)index;
                }
                LoadConnectionMode();
            }));
        }

        /// <summary>
        /// Writes the slider straight into the first input's position. The text shows "%" in both
        /// percent and step mode.
        /// </summary>
        private void SliderPosition1_ValueChanged(object sender, EventArgs e)
        {
            TextBoxPosition1.Text = SliderPosition1.Value.ToString() + " %";
            _connection.Position.Value = SliderPosition1.Value;
        }
        /// <summary>
        /// The second slider only has a target when a linked connection exists.
        /// </summary>
        private void SliderPosition2_ValueChanged(object sender, EventArgs e)
        {
            TextBoxPosition2.Text = SliderPosition2.Value.ToString() + " %";
            if (_connection.LinkedConnection != null)
                _connection.LinkedPosition.Value = SliderPosition2.Value;
        }
        /// <summary>
        /// Sets the range before the value so the slider never holds a value outside it, e.g. a
        /// step value of -40 becomes 0 in percent mode.
        /// </summary>
        private void RadioButtonPosition1_Click(object sender, EventArgs e)
        {
            RadioButtonPosition1.Checked = true;
            _connection.Position.Type = PositionType.Absolute;
            SliderPosition1.SetRange(0, 100);
            _connection.Position.Value = Math.Min(Math.Max(_connection.Position.Value, 0), 100);
            SliderPosition1.Value = _connection.Position.Value;
            SliderPosition1_ValueChanged(SliderPosition1, new EventArgs());
        }
        /// <summary>
        /// Step mode allows -100 to 100, so a percent value carries over unchanged.
        /// </summary>
        private void RadioButtonStep1_Click(object sender, EventArgs e)
        {
            RadioButtonStep1.Checked = true;
            _connection.Position.Type = PositionType.Relative;
            SliderPosition1.SetRange(-100, 100);
            _connection.Position.Value = Math.Min(Math.Max(_connection.Position.Value, -100), 100);
            SliderPosition1.Value = _connection.Position.Value;
            SliderPosition1_ValueChanged(SliderPosition1, new EventArgs());
        }
        /// <summary>
        /// The radio button is checked even without a linked connection. Only the range and the
        /// value depend on it.
        /// </summary>
        private void RadioButtonPosition2_Click(object sender, EventArgs e)
        {
            RadioButtonPosition2.Checked = true;
            if (_connection.LinkedConnection != null)
            {
                _connection.LinkedPosition.Type = PositionType.Absolute;
                SliderPosition2.SetRange(0, 100);
                _connection.LinkedPosition.Value = Math.Min(Math.Max(_connection.LinkedPosition.Value, 0), 100);
                SliderPosition2.Value = _connection.LinkedPosition.Value;
                SliderPosition2_ValueChanged(SliderPosition2, new EventArgs());

            }
        }
        private void RadioButtonStep2_Click(object sender, EventArgs e)
        {
            RadioButtonStep2.Checked = true;
            if (_connection.LinkedConnection != null)
            {
                _connection.LinkedPosition.Type = PositionType.Relative;
                SliderPosition2.SetRange(-100, 100);
                _connection.LinkedPosition.Value = Math.Min(Math.Max(_connection.LinkedPosition.Value, -100), 100);
                SliderPosition2.Value = _connection.LinkedPosition.Value;
                SliderPosition2_ValueChanged(SliderPosition2, new EventArgs());
            }
        }

        #endregion
        #region === LAYOUT ===
        /// <summary>
        /// Disposes the designer container when one exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Five stacked panels with fixed heights 122, 88, 110, 110 and 170 add up to 600, the same
        /// as the control's minimum and default height.
        /// </summary>
        private void InitializeComponent()
        {
            PanelLayout = new TableLayoutPanel();
            PanelStep1 = new Panel();
            LabelStep1 = new Label();
            LabelHeader1 = new Label();
            RadioButtonGroup = new RadioButton();
            RadioButtonProduct = new RadioButton();
            RadioButtonScene = new RadioButton();
            PanelStep2 = new Panel();
            ComboBoxAssign = new Common.VXMultiComboBox();
            ComboBoxAssignList = new Common.VXMultiComboBox();
            LabelStep2 = new Label();
            LabelHeader2 = new Label();
            PanelStep3 = new Panel();
            ComboBoxAvailableInputs = new Common.VXMultiComboBox();
            LabelStep3 = new Label();
            LabelHeader3 = new Label();
            LabelAvailableInputs = new Label();
            PanelStep4 = new Panel();
            ComboBoxError = new Common.VXMultiComboBox();
            LabelError = new Label();
            LabelHeader4 = new Label();
            LabelStep4 = new Label();
            ComboBoxOK = new Common.VXMultiComboBox();
            LabelOK = new Label();
            PanelStep5 = new Panel();
            PanelInput2 = new Panel();
            RadioButtonPosition2 = new RadioButton();
            RadioButtonStep2 = new RadioButton();
            LabelInput2 = new Label();
            SliderPosition2 = new TrackBar();
            TextBoxPosition2 = new TextBox();
            RadioButtonPosition1 = new RadioButton();
            LabelStep5 = new Label();
            LabelHeader5 = new Label();
            LabelInput1 = new Label();
            RadioButtonStep1 = new RadioButton();
            SliderPosition1 = new TrackBar();
            TextBoxPosition1 = new TextBox();
            PanelLayout.SuspendLayout();
            PanelStep1.SuspendLayout();
            PanelStep2.SuspendLayout();
            PanelStep3.SuspendLayout();
            PanelStep4.SuspendLayout();
            PanelStep5.SuspendLayout();
            PanelInput2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SliderPosition2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SliderPosition1).BeginInit();
            SuspendLayout();
            // 
            // PanelLayout
            // 
            PanelLayout.BackColor = SystemColors.ControlLight;
            PanelLayout.ColumnCount = 1;
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            PanelLayout.Controls.Add(PanelStep1, 0, 0);
            PanelLayout.Controls.Add(PanelStep2, 0, 1);
            PanelLayout.Controls.Add(PanelStep3, 0, 2);
            PanelLayout.Controls.Add(PanelStep4, 0, 3);
            PanelLayout.Controls.Add(PanelStep5, 0, 4);
            PanelLayout.Dock = DockStyle.Fill;
            PanelLayout.Location = new Point(0, 0);
            PanelLayout.Margin = new Padding(0);
            PanelLayout.Name = "PanelLayout";
            PanelLayout.RowCount = 5;
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 122F));
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 88F));
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
            PanelLayout.Size = new Size(525, 600);
            PanelLayout.TabIndex = 0;
            // 
            // PanelStep1
            // 
            PanelStep1.Controls.Add(LabelStep1);
            PanelStep1.Controls.Add(LabelHeader1);
            PanelStep1.Controls.Add(RadioButtonGroup);
            PanelStep1.Controls.Add(RadioButtonProduct);
            PanelStep1.Controls.Add(RadioButtonScene);
            PanelStep1.Dock = DockStyle.Fill;
            PanelStep1.Location = new Point(3, 3);
            PanelStep1.Name = "PanelStep1";
            PanelStep1.Size = new Size(519, 116);
            PanelStep1.TabIndex = 0;
            // 
            // LabelStep1
            // 
            LabelStep1.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelStep1.ForeColor = Color.LightSeaGreen;
            LabelStep1.Location = new Point(12, 8);
            LabelStep1.Name = "LabelStep1";
            LabelStep1.Size = new Size(485, 15);
            LabelStep1.TabIndex = 13;
            LabelStep1.Text = "label1";
            // 
            // LabelHeader1
            // 
            LabelHeader1.Anchor = AnchorStyles.Top | AnchorStyles.Left 
                    | AnchorStyles.Right;
            LabelHeader1.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelHeader1.Location = new Point(12, 30);
            LabelHeader1.Name = "LabelHeader1";
            LabelHeader1.Size = new Size(485, 15);
            LabelHeader1.TabIndex = 1;
            LabelHeader1.Text = "label5";
            // 
            // RadioButtonGroup
            // 
            RadioButtonGroup.Location = new Point(14, 50);
            RadioButtonGroup.Name = "RadioButtonGroup";
            RadioButtonGroup.Size = new Size(483, 19);
            RadioButtonGroup.TabIndex = 2;
            RadioButtonGroup.TabStop = true;
            RadioButtonGroup.Text = "radioButton1";
            RadioButtonGroup.UseVisualStyleBackColor = true;
            RadioButtonGroup.Click += RadioButtonInputType_Click;
            // 
            // RadioButtonProduct
            // 
            RadioButtonProduct.Location = new Point(14, 72);
            RadioButtonProduct.Name = "RadioButtonProduct";
            RadioButtonProduct.Size = new Size(483, 19);
            RadioButtonProduct.TabIndex = 3;
            RadioButtonProduct.TabStop = true;
            RadioButtonProduct.Text = "radioButton2";
            RadioButtonProduct.UseVisualStyleBackColor = true;
            RadioButtonProduct.Click += RadioButtonInputType_Click;
            // 
            // RadioButtonScene
            // 
            RadioButtonScene.Location = new Point(14, 94);
            RadioButtonScene.Name = "RadioButtonScene";
            RadioButtonScene.Size = new Size(490, 19);
            RadioButtonScene.TabIndex = 4;
            RadioButtonScene.TabStop = true;
            RadioButtonScene.Text = "radioButton3";
            RadioButtonScene.UseVisualStyleBackColor = true;
            RadioButtonScene.Click += RadioButtonInputType_Click;
            // 
            // PanelStep2
            // 
            PanelStep2.Controls.Add(ComboBoxAssign);
            PanelStep2.Controls.Add(ComboBoxAssignList);
            PanelStep2.Controls.Add(LabelStep2);
            PanelStep2.Controls.Add(LabelHeader2);
            PanelStep2.Dock = DockStyle.Fill;
            PanelStep2.Location = new Point(3, 125);
            PanelStep2.Name = "PanelStep2";
            PanelStep2.Size = new Size(519, 82);
            PanelStep2.TabIndex = 1;
            // 
            // ComboBoxAssign
            // 
            ComboBoxAssign.AccessibleName = "Combo box";
            ComboBoxAssign.AccessibleRole = AccessibleRole.ComboBox;
            ComboBoxAssign.AllowMultiple = false;
            ComboBoxAssign.DropDownWidth = 160;
            ComboBoxAssign.Location = new Point(14, 52);
            ComboBoxAssign.Name = "ComboBoxAssign";
            ComboBoxAssign.SelectedIndex = -1;
            ComboBoxAssign.SelectedItem = null;
            ComboBoxAssign.SelectedValue = null;
            ComboBoxAssign.Size = new Size(160, 26);
            ComboBoxAssign.TabIndex = 4;
            ComboBoxAssign.SelectionChangeCommitted += ComboBoxAssign_SelectionChangeCommitted;
            // 
            // ComboBoxAssignList
            // 
            ComboBoxAssignList.AccessibleName = "Combo box";
            ComboBoxAssignList.AccessibleRole = AccessibleRole.ComboBox;
            ComboBoxAssignList.DropDownWidth = 315;
            ComboBoxAssignList.Location = new Point(189, 52);
            ComboBoxAssignList.Name = "ComboBoxAssignList";
            ComboBoxAssignList.SelectedIndex = -1;
            ComboBoxAssignList.SelectedItem = null;
            ComboBoxAssignList.SelectedValue = null;
            ComboBoxAssignList.Size = new Size(315, 26);
            ComboBoxAssignList.TabIndex = 3;
            ComboBoxAssignList.CheckedItemsChanged += ComboBoxAssignList_CheckedItemsChanged;
            ComboBoxAssignList.DropDownClosed += ComboBoxAssignList_DropDownClosed;
            // 
            // LabelStep2
            // 
            LabelStep2.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelStep2.ForeColor = Color.LightSeaGreen;
            LabelStep2.Location = new Point(12, 8);
            LabelStep2.Name = "LabelStep2";
            LabelStep2.Size = new Size(485, 15);
            LabelStep2.TabIndex = 1;
            LabelStep2.Text = "label2";
            // 
            // LabelHeader2
            // 
            LabelHeader2.Anchor = AnchorStyles.Top | AnchorStyles.Left 
                    | AnchorStyles.Right;
            LabelHeader2.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelHeader2.Location = new Point(12, 30);
            LabelHeader2.Name = "LabelHeader2";
            LabelHeader2.Size = new Size(485, 15);
            LabelHeader2.TabIndex = 2;
            LabelHeader2.Text = "label6";
            // 
            // PanelStep3
            // 
            PanelStep3.Controls.Add(ComboBoxAvailableInputs);
            PanelStep3.Controls.Add(LabelStep3);
            PanelStep3.Controls.Add(LabelHeader3);
            PanelStep3.Controls.Add(LabelAvailableInputs);
            PanelStep3.Dock = DockStyle.Fill;
            PanelStep3.Location = new Point(3, 213);
            PanelStep3.Name = "PanelStep3";
            PanelStep3.Size = new Size(519, 104);
            PanelStep3.TabIndex = 2;
            // 
            // ComboBoxAvailableInputs
            // 
            ComboBoxAvailableInputs.AccessibleName = "Combo box";
            ComboBoxAvailableInputs.AccessibleRole = AccessibleRole.ComboBox;
            ComboBoxAvailableInputs.AllowMultiple = false;
            ComboBoxAvailableInputs.DropDownWidth = 160;
            ComboBoxAvailableInputs.Location = new Point(14, 74);
            ComboBoxAvailableInputs.Name = "ComboBoxAvailableInputs";
            ComboBoxAvailableInputs.SelectedIndex = -1;
            ComboBoxAvailableInputs.SelectedItem = null;
            ComboBoxAvailableInputs.SelectedValue = null;
            ComboBoxAvailableInputs.Size = new Size(160, 26);
            ComboBoxAvailableInputs.TabIndex = 5;
            ComboBoxAvailableInputs.SelectionChangeCommitted += ComboBoxAvailableInputs_SelectionChangeCommitted;
            // 
            // LabelStep3
            // 
            LabelStep3.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelStep3.ForeColor = Color.LightSeaGreen;
            LabelStep3.Location = new Point(12, 8);
            LabelStep3.Name = "LabelStep3";
            LabelStep3.Size = new Size(485, 15);
            LabelStep3.TabIndex = 1;
            LabelStep3.Text = "label3";
            // 
            // LabelHeader3
            // 
            LabelHeader3.Anchor = AnchorStyles.Top | AnchorStyles.Left 
                    | AnchorStyles.Right;
            LabelHeader3.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelHeader3.Location = new Point(12, 30);
            LabelHeader3.Name = "LabelHeader3";
            LabelHeader3.Size = new Size(485, 15);
            LabelHeader3.TabIndex = 2;
            LabelHeader3.Text = "label7";
            // 
            // LabelAvailableInputs
            // 
            LabelAvailableInputs.Location = new Point(12, 52);
            LabelAvailableInputs.Name = "LabelAvailableInputs";
            LabelAvailableInputs.Size = new Size(492, 15);
            LabelAvailableInputs.TabIndex = 4;
            LabelAvailableInputs.Text = "autosized_label:";
            // 
            // PanelStep4
            // 
            PanelStep4.Controls.Add(ComboBoxError);
            PanelStep4.Controls.Add(LabelError);
            PanelStep4.Controls.Add(LabelHeader4);
            PanelStep4.Controls.Add(LabelStep4);
            PanelStep4.Controls.Add(ComboBoxOK);
            PanelStep4.Controls.Add(LabelOK);
            PanelStep4.Dock = DockStyle.Fill;
            PanelStep4.Location = new Point(3, 323);
            PanelStep4.Name = "PanelStep4";
            PanelStep4.Size = new Size(519, 104);
            PanelStep4.TabIndex = 4;
            // 
            // ComboBoxError
            // 
            ComboBoxError.AccessibleName = "Combo box";
            ComboBoxError.AccessibleRole = AccessibleRole.ComboBox;
            ComboBoxError.AllowMultiple = false;
            ComboBoxError.DropDownWidth = 90;
            ComboBoxError.Location = new Point(189, 74);
            ComboBoxError.Name = "ComboBoxError";
            ComboBoxError.SelectedIndex = -1;
            ComboBoxError.SelectedItem = null;
            ComboBoxError.SelectedValue = null;
            ComboBoxError.Size = new Size(99, 26);
            ComboBoxError.TabIndex = 8;
            ComboBoxError.SelectionChangeCommitted += ComboBoxAvailableOutputs_SelectionChangeCommitted;
            // 
            // LabelError
            // 
            LabelError.Location = new Point(187, 52);
            LabelError.Name = "LabelError";
            LabelError.Size = new Size(138, 15);
            LabelError.TabIndex = 9;
            LabelError.Text = "autosized_label:";
            // 
            // LabelHeader4
            // 
            LabelHeader4.Anchor = AnchorStyles.Top | AnchorStyles.Left 
                    | AnchorStyles.Right;
            LabelHeader4.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelHeader4.Location = new Point(12, 30);
            LabelHeader4.Name = "LabelHeader4";
            LabelHeader4.Size = new Size(485, 15);
            LabelHeader4.TabIndex = 3;
            LabelHeader4.Text = "label7";
            // 
            // LabelStep4
            // 
            LabelStep4.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelStep4.ForeColor = Color.LightSeaGreen;
            LabelStep4.Location = new Point(12, 8);
            LabelStep4.Name = "LabelStep4";
            LabelStep4.Size = new Size(485, 15);
            LabelStep4.TabIndex = 2;
            LabelStep4.Text = "label4";
            // 
            // ComboBoxOK
            // 
            ComboBoxOK.AccessibleName = "Combo box";
            ComboBoxOK.AccessibleRole = AccessibleRole.ComboBox;
            ComboBoxOK.AllowMultiple = false;
            ComboBoxOK.DropDownWidth = 90;
            ComboBoxOK.Location = new Point(14, 74);
            ComboBoxOK.Name = "ComboBoxOK";
            ComboBoxOK.SelectedIndex = -1;
            ComboBoxOK.SelectedItem = null;
            ComboBoxOK.SelectedValue = null;
            ComboBoxOK.Size = new Size(99, 26);
            ComboBoxOK.TabIndex = 6;
            ComboBoxOK.SelectionChangeCommitted += ComboBoxAvailableOutputs_SelectionChangeCommitted;
            // 
            // LabelOK
            // 
            LabelOK.Location = new Point(12, 52);
            LabelOK.Name = "LabelOK";
            LabelOK.Size = new Size(138, 15);
            LabelOK.TabIndex = 7;
            LabelOK.Text = "autosized_label:";
            // 
            // PanelStep5
            // 
            PanelStep5.Controls.Add(PanelInput2);
            PanelStep5.Controls.Add(RadioButtonPosition1);
            PanelStep5.Controls.Add(LabelStep5);
            PanelStep5.Controls.Add(LabelHeader5);
            PanelStep5.Controls.Add(LabelInput1);
            PanelStep5.Controls.Add(RadioButtonStep1);
            PanelStep5.Controls.Add(SliderPosition1);
            PanelStep5.Controls.Add(TextBoxPosition1);
            PanelStep5.Dock = DockStyle.Fill;
            PanelStep5.Location = new Point(3, 433);
            PanelStep5.Name = "PanelStep5";
            PanelStep5.Size = new Size(519, 164);
            PanelStep5.TabIndex = 3;
            // 
            // PanelInput2
            // 
            PanelInput2.Controls.Add(RadioButtonPosition2);
            PanelInput2.Controls.Add(RadioButtonStep2);
            PanelInput2.Controls.Add(LabelInput2);
            PanelInput2.Controls.Add(SliderPosition2);
            PanelInput2.Controls.Add(TextBoxPosition2);
            PanelInput2.Dock = DockStyle.Bottom;
            PanelInput2.Location = new Point(0, 106);
            PanelInput2.Margin = new Padding(0);
            PanelInput2.Name = "PanelInput2";
            PanelInput2.Size = new Size(519, 58);
            PanelInput2.TabIndex = 8;
            // 
            // RadioButtonPosition2
            // 
            RadioButtonPosition2.Location = new Point(88, 2);
            RadioButtonPosition2.Name = "RadioButtonPosition2";
            RadioButtonPosition2.Size = new Size(141, 19);
            RadioButtonPosition2.TabIndex = 15;
            RadioButtonPosition2.TabStop = true;
            RadioButtonPosition2.Text = "radioButton7";
            RadioButtonPosition2.UseVisualStyleBackColor = true;
            RadioButtonPosition2.Click += RadioButtonPosition2_Click;
            // 
            // RadioButtonStep2
            // 
            RadioButtonStep2.Location = new Point(250, 2);
            RadioButtonStep2.Name = "RadioButtonStep2";
            RadioButtonStep2.Size = new Size(254, 19);
            RadioButtonStep2.TabIndex = 16;
            RadioButtonStep2.TabStop = true;
            RadioButtonStep2.Text = "radioButton6";
            RadioButtonStep2.UseVisualStyleBackColor = true;
            RadioButtonStep2.Click += RadioButtonStep2_Click;
            // 
            // LabelInput2
            // 
            LabelInput2.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelInput2.Location = new Point(12, 4);
            LabelInput2.Name = "LabelInput2";
            LabelInput2.Size = new Size(70, 15);
            LabelInput2.TabIndex = 14;
            LabelInput2.Text = "label11";
            // 
            // SliderPosition2
            // 
            SliderPosition2.Location = new Point(80, 26);
            SliderPosition2.Maximum = 100;
            SliderPosition2.Name = "SliderPosition2";
            SliderPosition2.Size = new Size(340, 45);
            SliderPosition2.TabIndex = 17;
            SliderPosition2.TickStyle = TickStyle.None;
            SliderPosition2.Value = 50;
            SliderPosition2.ValueChanged += SliderPosition2_ValueChanged;
            // 
            // TextBoxPosition2
            // 
            TextBoxPosition2.Location = new Point(453, 26);
            TextBoxPosition2.Name = "TextBoxPosition2";
            TextBoxPosition2.ReadOnly = true;
            TextBoxPosition2.Size = new Size(51, 23);
            TextBoxPosition2.TabIndex = 18;
            TextBoxPosition2.TextAlign = HorizontalAlignment.Center;
            // 
            // RadioButtonPosition1
            // 
            RadioButtonPosition1.Location = new Point(88, 50);
            RadioButtonPosition1.Name = "RadioButtonPosition1";
            RadioButtonPosition1.Size = new Size(141, 19);
            RadioButtonPosition1.TabIndex = 4;
            RadioButtonPosition1.TabStop = true;
            RadioButtonPosition1.Text = "radioButton4";
            RadioButtonPosition1.UseVisualStyleBackColor = true;
            RadioButtonPosition1.Click += RadioButtonPosition1_Click;
            // 
            // LabelStep5
            // 
            LabelStep5.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelStep5.ForeColor = Color.LightSeaGreen;
            LabelStep5.Location = new Point(12, 8);
            LabelStep5.Name = "LabelStep5";
            LabelStep5.Size = new Size(485, 15);
            LabelStep5.TabIndex = 1;
            LabelStep5.Text = "label5";
            // 
            // LabelHeader5
            // 
            LabelHeader5.Anchor = AnchorStyles.Top | AnchorStyles.Left 
                    | AnchorStyles.Right;
            LabelHeader5.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelHeader5.Location = new Point(12, 30);
            LabelHeader5.Name = "LabelHeader5";
            LabelHeader5.Size = new Size(485, 15);
            LabelHeader5.TabIndex = 2;
            LabelHeader5.Text = "label8";
            // 
            // LabelInput1
            // 
            LabelInput1.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabelInput1.Location = new Point(12, 52);
            LabelInput1.Name = "LabelInput1";
            LabelInput1.Size = new Size(70, 15);
            LabelInput1.TabIndex = 3;
            LabelInput1.Text = "label10";
            // 
            // RadioButtonStep1
            // 
            RadioButtonStep1.Location = new Point(250, 50);
            RadioButtonStep1.Name = "RadioButtonStep1";
            RadioButtonStep1.Size = new Size(254, 19);
            RadioButtonStep1.TabIndex = 5;
            RadioButtonStep1.TabStop = true;
            RadioButtonStep1.Text = "radioButton5";
            RadioButtonStep1.UseVisualStyleBackColor = true;
            RadioButtonStep1.Click += RadioButtonStep1_Click;
            // 
            // SliderPosition1
            // 
            SliderPosition1.Location = new Point(80, 76);
            SliderPosition1.Maximum = 100;
            SliderPosition1.Name = "SliderPosition1";
            SliderPosition1.Size = new Size(340, 45);
            SliderPosition1.TabIndex = 6;
            SliderPosition1.TickStyle = TickStyle.None;
            SliderPosition1.Value = 50;
            SliderPosition1.ValueChanged += SliderPosition1_ValueChanged;
            // 
            // TextBoxPosition1
            // 
            TextBoxPosition1.Location = new Point(453, 76);
            TextBoxPosition1.Name = "TextBoxPosition1";
            TextBoxPosition1.ReadOnly = true;
            TextBoxPosition1.Size = new Size(51, 23);
            TextBoxPosition1.TabIndex = 7;
            TextBoxPosition1.TextAlign = HorizontalAlignment.Center;
            // 
            // VXDialogInput
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(PanelLayout);
            Margin = new Padding(0);
            MinimumSize = new Size(525, 600);
            Name = "VXDialogInput";
            Size = new Size(525, 600);
            PanelLayout.ResumeLayout(false);
            PanelStep1.ResumeLayout(false);
            PanelStep2.ResumeLayout(false);
            PanelStep3.ResumeLayout(false);
            PanelStep4.ResumeLayout(false);
            PanelStep5.ResumeLayout(false);
            PanelStep5.PerformLayout();
            PanelInput2.ResumeLayout(false);
            PanelInput2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)SliderPosition2).EndInit();
            ((System.ComponentModel.ISupportInitialize)SliderPosition1).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region === LAYOUT ELEMENTS ===
        /// <summary>
        /// Stays null here, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel PanelLayout;
        private Panel PanelStep1;
        private Panel PanelStep2;
        private Panel PanelStep3;
        private Panel PanelStep5;
        private Label LabelStep2;
        private Label LabelStep3;
        private Label LabelStep5;
        private Label LabelHeader1;
        private Label LabelHeader2;
        private Label LabelHeader3;
        private Label LabelHeader5;
        private RadioButton RadioButtonScene;
        private RadioButton RadioButtonProduct;
        private RadioButton RadioButtonGroup;
        private Label LabelAvailableInputs;
        private TextBox TextBoxPosition1;
        private TrackBar SliderPosition1;
        private RadioButton RadioButtonStep1;
        private RadioButton RadioButtonPosition1;
        private Label LabelInput1;
        /// <summary>
        /// Holds the second input's row, docked to the bottom of step 5.
        /// </summary>
        private Panel PanelInput2;
        private Label LabelStep1;
        private RadioButton RadioButtonPosition2;
        private RadioButton RadioButtonStep2;
        private Label LabelInput2;
        private TrackBar SliderPosition2;
        private TextBox TextBoxPosition2;
        /// <summary>
        /// Multi-select in group mode, single-select in product mode, as set by LoadAssignList.
        /// </summary>
        private Common.VXMultiComboBox ComboBoxAssignList;
        private Common.VXMultiComboBox ComboBoxAssign;
        private Common.VXMultiComboBox ComboBoxAvailableInputs;
        private Label LabelOK;
        private Common.VXMultiComboBox ComboBoxOK;
        private Panel PanelStep4;
        private Label LabelHeader4;
        private Label LabelStep4;
        private Common.VXMultiComboBox ComboBoxError;
        private Label LabelError;
        #endregion
    }
}
