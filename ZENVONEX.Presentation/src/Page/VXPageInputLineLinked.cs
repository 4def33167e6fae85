/*
 * Shows two linked input connections as one row and lets the user change them together. The
 * constructor that takes connections fills every label from the two connections and sets the
 * priority combo and silent toggle from the first connection. Priority and silent changes are
 * written to both connections, and then the owning page is told through the handler with an event
 * code and the base index. Setup and delete only notify the handler. The index-only constructor
 * builds a placeholder row that shows just the input numbers and hides every control the user
 * could act on.
 */
using ZENVONEX.Common;
using ZENVONEX.Domain.Command;
using ZENVONEX.Domain.Connection;
using ZENVONEX.Domain.State;

namespace ZENVONEX.Presentation.View.Page
{
    public partial class VXPageInputLineLinked : UserControl
    {
        /// <summary>
        /// Index of the first input of the pair, also passed to the handler so the owner knows
        /// which row raised an event.
        /// </summary>
        private int _baseIndex = 0;
        /// <summary>
        /// Callback into the owning page; in the placeholder row it stays null, so every event is
        /// dropped.
        /// </summary>
        private Action<VXPageEvent, int>? _handler;
        /// <summary>
        /// Display numbers for inputs: position i shows i+1, so base index 4 shows inputs 5 and 6.
        /// </summary>
        private readonly string[] _channelInput = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
        /// <summary>
        /// Relay names looked up by a connection's output value; entry 0 is the translated "none"
        /// text and 1 to 5 are letters.
        /// </summary>
        private readonly string[] _channelOutput =
        { VXLanguage.Translate("dialog_input_combo_select_none"),
            "A",
            "B",
            "C",
            "D",
            "E"
        };
        public int Index { get => _baseIndex; }

        private VXConnection? _connection1;
        private VXConnection? _connection2;

        /// <summary>
        /// The index must be 0 to 8, because index + 1 is read from the ten-entry table.
        /// </summary>
        public VXPageInputLineLinked(int index)
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            _baseIndex = index;
            _handler = null;

            LabelInput1.Text = _channelInput[_baseIndex];
            LabelAction1.Text = String.Empty;
            LabelInput2.Text = _channelInput[_baseIndex + 1];
            LabelAction2.Text = String.Empty;
            LabelName.Text = String.Empty;
            LabelType.Text = String.Empty;
            ComboBoxChannel.Visible = false;
            SilentMode.Visible = false;
            ButtonSetup.Visible = false;
            ButtonDelete.Visible = false;
        }


        public VXPageInputLineLinked(int index, VXConnection connection1, VXConnection connection2, Action<VXPageEvent, int>? handler)
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            _baseIndex = index;
            _handler = handler;
            _connection1 = connection1;
            _connection2 = connection2;

            // The translation key is input_action_, plus step_ for step positions, plus the
            // lowercased assignment; the position value and a percent sign follow.
            string actionKey = "input_action_";
            if (connection1.Position.Type == PositionType.Relative)
            {
                actionKey += "step_";
            }

            // Out-of-range indices show "?" instead of throwing; index 9 shows input 10 on the
            // first line and "?" on the second.
            LabelInput1.Text = _baseIndex < 10 ? _channelInput[_baseIndex] : "?";
            LabelAction1.Text = VXLanguage.Translate(actionKey + connection1.Assignment.ToString().ToLower()) + " " + connection1.Position.Value.ToString() + " %";

            actionKey = "input_action_";
            if (connection2.Position.Type == PositionType.Relative)
            {
                actionKey += "step_";
            }


            LabelInput2.Text = _baseIndex < 9 ? _channelInput[_baseIndex+1] : "?";
            LabelAction2.Text = VXLanguage.Translate(actionKey + connection2.Assignment.ToString().ToLower()) + " " + connection2.Position.Value.ToString() + " %";
            LabelOutput1.Text = OutputText(_connection1);
            LabelOutput2.Text = OutputText(_connection2);

            // A group assignment with only one product is shown as the product type.
            VXConnectionAssignment assignment = connection1.Assignment;
            if (assignment == VXConnectionAssignment.Group && connection1.ProductCount == 1)
            {
                assignment = VXConnectionAssignment.Product;
            }
            LabelType.Text = VXLanguage.Translate("input_type_" + assignment.ToString().ToLower());
            LabelName.Text = connection1.Name();

            LoadChannels(ComboBoxChannel);
            // Marking wheel events handled keeps scrolling over the row from changing the
            // priority.
            ComboBoxChannel.MouseWheel += (s, e) => ((HandledMouseEventArgs)e).Handled = true;
            // Item n of the combo is "safety_n", so this text picks the item whose position equals
            // the level value.
            ComboBoxChannel.Text = VXLanguage.Translate("safety_" + ((int)connection1.PriorityLevel).ToString());
            SilentMode.Checked = connection1.Velocity == Domain.Product.VXProductVelocity.Silent;
        }

        /// <summary>
        /// Item positions must equal the priority level values 0 to 5, because the selection
        /// handler casts SelectedIndex straight to the level.
        /// </summary>
        private void LoadChannels(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(
            [
                VXLanguage.Translate("safety_0"),
                VXLanguage.Translate("safety_1"),
                VXLanguage.Translate("safety_2"),
                VXLanguage.Translate("safety_3"),
                VXLanguage.Translate("safety_4"),
                VXLanguage.Translate("safety_5")
            ]);
        }

        /// <summary>
        /// Even-indexed connections show their OK relay and odd ones their error relay; a value of
        /// 0 or a null connection gives an empty string. The clamps write back into the connection,
        /// so OutputOK 9 becomes 5 and shows " E - " plus the OK text.
        /// </summary>
        private string OutputText(VXConnection? connection)
        {
            if (connection == null)
            {
                return "";
            }

            connection.OutputOK = (byte)Math.Min(connection.OutputOK, _channelOutput.Length - 1);
            connection.OutputError = (byte)Math.Min(connection.OutputError, _channelOutput.Length - 1);

            if ((connection.Index % 2) == 0)
            {
                if (connection.OutputOK > 0)
                {
                    return " " + _channelOutput[connection.OutputOK] + " - " + VXLanguage.Translate("dialog_output_checkbox_ok");
                }
            }
            else
            {
                if (connection.OutputError > 0)
                {
                    return " " + _channelOutput[connection.OutputError] + " - " + VXLanguage.Translate("dialog_output_checkbox_error");
                }
            }
            return "";
        }


        /// <summary>
        /// Both connections get the same level so the pair stays in step; nothing happens without a
        /// first connection.
        /// </summary>
        private void ComboBoxChannel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_connection1 != null)
            {
                if (sender is ComboBox comboBox)
                {
                    _connection1.PriorityLevel = (VXPriorityLevel)comboBox.SelectedIndex;
                    if (_connection2 != null)
                    {
                        _connection2.PriorityLevel = (VXPriorityLevel)comboBox.SelectedIndex;
                    }

                    _handler?.Invoke(VXPageEvent.ButtonChannel, _baseIndex);
                }
            }
        }



    
        /// <summary>
        /// Checked means Silent and unchecked means Default, applied to both connections before the
        /// owner is notified.
        /// </summary>
        private void SilentMode_Click(object sender, EventArgs e)
        {
            if (_connection1 != null)
            {
                if (sender is Common.VXCheckBox checkBox)
                {
                    _connection1.Velocity = checkBox.Checked ? Domain.Product.VXProductVelocity.Silent : Domain.Product.VXProductVelocity.Default;
                    if (_connection2 != null)
                    {
                        _connection2.Velocity = checkBox.Checked ? Domain.Product.VXProductVelocity.Silent : Domain.Product.VXProductVelocity.Default;
                    }

                    _handler?.Invoke(VXPageEvent.ButtonSilentMode, _baseIndex);
                }
            }
        }

        /// <summary>
        /// Only forwards the request with the base index; the owner decides what to open or remove.
        /// </summary>
        private void ButtonSetup_Click(object sender, EventArgs e)
        {
            _handler?.Invoke(VXPageEvent.ButtonSetup, _baseIndex);
        }

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            _handler?.Invoke(VXPageEvent.ButtonTrash, _baseIndex);
        }

        private void PanelLayout_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
