/*
 * Shows two neighbouring input channels in one fixed-height row: the first uses the base index and
 * the second uses the base index plus one. The full constructor copies each connection's
 * assignment, name, outputs, priority and velocity into labels and controls, and hides the editing
 * controls of any channel that has no assignment. Priority and quiet-mode edits write straight
 * into the held connection objects and then call the handler with the connection's own Index.
 * Setup and delete clicks report only the row position. The row keeps no state of its own besides
 * the two connections and the handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Common;
using ZENVONEX.Domain.Connection;
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.State;
using ZENVONEX.Presentation.Properties;
using ZENVONEX.Presentation.View.Common;
using ZENVONEX.Presentation.View.Page;

namespace ZENVONEX.Presentation.View;

/// <summary>
/// A WinForms row control that shows two adjacent input channels from two connection objects and
/// turns user edits back into writes on those objects plus a callback. The full constructor runs
/// the designer layout first, then fills each half from its connection. For each half it loads the
/// priority list before selecting the current entry by its translated text. OutputText both formats
/// and normalises the output numbers, so building a row can change the connections it displays. The
/// change handlers read the fields the constructor set, so on a placeholder row they find null
/// connections and do nothing.
/// </summary>
public class VXPageInputLine : UserControl
{
    /// <summary>
    /// Zero-based position of the first channel in this row. It must be at most 8, because the
    /// second channel reads _channelInput at _baseIndex + 1 and that array has ten entries. For
    /// example, index 4 shows "5" and "6".
    /// </summary>
    private int _baseIndex;
    /// <summary>
    /// May be null when the placeholder constructor is used. Every call goes through ?., so events
    /// are then dropped.
    /// </summary>
    private Action<VXPageEvent, int> _handler;
    /// <summary>
    /// Source of channel one. The constructor reads it to fill row 0, and the priority and
    /// quiet-mode handlers write into it. It is null when the placeholder constructor is used.
    /// </summary>
    private VXConnection _connection1;
    /// <summary>
    /// Same role for channel two, shown in row 1 of the layout.
    /// </summary>
    private VXConnection _connection2;

    /// <summary>
    /// Exposes the zero-based position of the first channel as passed to the constructor; the
    /// second channel sits at Index + 1.
    /// </summary>
    public int Index => _baseIndex;

    /// <summary>
    /// Display text is the one-based channel number, so position 0 shows "1".
    /// </summary>
    private readonly string[] _channelInput = ["1", "2", "3", "4", "5", "6", "7", "8", "9", "10"];
    /// <summary>
    /// Slot 0 holds the translated "none" text and slots 1 to 5 hold letters, so OutputText clamps
    /// output numbers to 0..5 before indexing.
    /// </summary>
    private readonly string[] _channelOutput =
    [
        VXLanguage.Translate("dialog_input_combo_select_none"), "A", "B", "C", "D", "E"
    ];

    /// <summary>
    /// Placeholder row: the connections stay null, so the priority and quiet-mode handlers skip
    /// their work, and every editing control is hidden.
    /// </summary>
    public VXPageInputLine(int index)
    {
        // Must run first, because it creates every label, box and check box that the lines below
        // assign to.
        InitializeComponent();

        // Fill docking lets the row take its container's width, while the designer's minimum and
        // maximum sizes pin its height at 60.
        Dock = DockStyle.Fill;

        _baseIndex = index;
        // With no handler, any event that still reaches this row is dropped by the ?. calls.
        _handler = null;

        // Only the input number is shown; every other label is emptied so designer placeholder
        // texts such as "label2" do not appear.
        LabelInput1.Text = _channelInput[_baseIndex];
        LabelAction1.Text = "";
        LabelName1.Text = "";
        LabelType1.Text = "";
        LabelOutput1.Text = "";
        ComboBoxChannel1.Visible = false;
        SilentMode1.Visible = false;
        ButtonSetup1.Visible = false;
        ButtonDelete1.Visible = false;

        // Row 1 mirrors row 0 for the next position, and ConnectionState2 keeps the designer's
        // plain circle image.
        LabelInput2.Text = _channelInput[_baseIndex + 1];
        LabelAction2.Text = "";
        LabelName2.Text = "";
        LabelType2.Text = "";
        LabelOutput2.Text = "";
        ComboBoxChannel2.Visible = false;
        SilentMode2.Visible = false;
        ButtonSetup2.Visible = false;
        ButtonDelete2.Visible = false;
    }

    /// <summary>
    /// Neither connection may be null, because every line below dereferences them without a check;
    /// handler may be null, since all calls use ?. and events are then dropped.
    /// </summary>
    public VXPageInputLine(int index, VXConnection connection1, VXConnection connection2, Action<VXPageEvent, int> handler)
    {
        InitializeComponent();

        Dock = DockStyle.Fill;

        _baseIndex = index;
        _handler = handler;
        // Stored so the priority and quiet-mode handlers can later write back into these same
        // objects.
        _connection1 = connection1;
        _connection2 = connection2;

        LabelInput1.Text = _channelInput[_baseIndex];
        // A filled blue circle marks an assigned channel; a plain circle marks an unassigned one.
        ConnectionState1.Image = connection1.Assignment != VXConnectionAssignment.NotAssigned
                                     ? Resources.circle_fill_blue
                                     : Resources.circle;
        // The translation key is built from the lowercased enum name, so NotAssigned gives
        // "input_action_notassigned".
        LabelAction1.Text = VXLanguage.Translate("input_action_" + connection1.Assignment.ToString().ToLower());
        // Unassigned channels show an empty name, and Name() is called only for assigned ones.
        LabelName1.Text = connection1.Assignment != VXConnectionAssignment.NotAssigned ? connection1.Name() : "";
        // Uses the same key scheme as the action label but with an input_type_ prefix.
        LabelType1.Text = VXLanguage.Translate("input_type_" + connection1.Assignment.ToString().ToLower());
        // OutputText may clamp and write back the connection's output fields as a side effect.
        LabelOutput1.Text = OutputText(connection1);
        // Editing controls follow the same assignment test, so an unassigned channel shows only
        // its number, circle and text labels.
        ComboBoxChannel1.Visible = connection1.Assignment != VXConnectionAssignment.NotAssigned;
        // Filling the list here comes before the Text assignment further down, which can only
        // select an entry that already exists.
        LoadChannels(ComboBoxChannel1);
        // Marking wheel events as handled stops the mouse wheel from changing the priority while
        // the page scrolls.
        ComboBoxChannel1.MouseWheel += (s, e) =>
                                       {
                                               ((HandledMouseEventArgs) e).Handled = true;
                                       };
        // The list must already be loaded for this text to match an item. For example,
        // PriorityLevel 3 looks up "safety_3" and selects the fourth entry.
        ComboBoxChannel1.Text = VXLanguage.Translate("safety_" + ((int) connection1.PriorityLevel));
        SilentMode1.Visible = connection1.Assignment != VXConnectionAssignment.NotAssigned;
        // Any velocity other than Silent shows unchecked, and a later click that leaves the box
        // unchecked writes Default.
        SilentMode1.Checked = connection1.Velocity == VXProductVelocity.Silent;
        ButtonSetup1.Visible = connection1.Assignment != VXConnectionAssignment.NotAssigned;
        ButtonDelete1.Visible = connection1.Assignment != VXConnectionAssignment.NotAssigned;

        // The second half repeats the first step for step, using connection2 and the controls
        // numbered 2.
        LabelInput2.Text = _channelInput[_baseIndex + 1];
        ConnectionState2.Image = connection2.Assignment != VXConnectionAssignment.NotAssigned
                                     ? Resources.circle_fill_blue
                                     : Resources.circle;
        LabelAction2.Text = VXLanguage.Translate("input_action_" + connection2.Assignment.ToString().ToLower());
        LabelName2.Text = connection2.Assignment != VXConnectionAssignment.NotAssigned ? connection2.Name() : "";
        LabelType2.Text = VXLanguage.Translate("input_type_" + connection2.Assignment.ToString().ToLower());
        LabelOutput2.Text = OutputText(connection2);
        ComboBoxChannel2.Visible = connection2.Assignment != VXConnectionAssignment.NotAssigned;
        // As for channel one, the list is loaded before the Text assignment that selects the
        // current priority.
        LoadChannels(ComboBoxChannel2);
        ComboBoxChannel2.MouseWheel += (s, e) =>
                                       {
                                               ((HandledMouseEventArgs) e).Handled = true;
                                       };
        ComboBoxChannel2.Text = VXLanguage.Translate("safety_" + ((int) connection2.PriorityLevel));
        SilentMode2.Visible = connection2.Assignment != VXConnectionAssignment.NotAssigned;
        SilentMode2.Checked = connection2.Velocity == VXProductVelocity.Silent;
        ButtonSetup2.Visible = connection2.Assignment != VXConnectionAssignment.NotAssigned;
        ButtonDelete2.Visible = connection2.Assignment != VXConnectionAssignment.NotAssigned;
    }

    /// <summary>
    /// Items are added in priority order 0..5, so each item's SelectedIndex equals the numeric
    /// priority that the commit handlers cast back.
    /// </summary>
    private void LoadChannels(ComboBox comboBox)
    {
        // Clearing first keeps a repeated call from doubling the list to twelve entries.
        comboBox.Items.Clear();
        // Six entries, so SelectedIndex ranges from 0 to 5 once the user has picked one.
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
    /// Clamps both output numbers to 0..5 and stores them back on the connection, so a stored 9
    /// becomes 5 ("E"). Then it builds the text. OK=1 and Error=3 gives " A + C". OK=2 and Error=0
    /// gives " B - " followed by the translated ok text. Both zero gives an empty string.
    /// </summary>
    private string OutputText(VXConnection connection)
    {
        // Length - 1 is 5, the highest slot in _channelOutput, so the byte cast cannot lose data.
        connection.OutputOK = (byte) Math.Min(connection.OutputOK, _channelOutput.Length - 1);
        connection.OutputError = (byte) Math.Min(connection.OutputError, _channelOutput.Length - 1);

        // When both outputs are set, the two letters are joined by a plus and no ok or error words
        // are added.
        if (connection.OutputOK > 0 && connection.OutputError > 0)
        {
            return " " + _channelOutput[connection.OutputOK] + " + " + _channelOutput[connection.OutputError];
        }

        // When only OK is set, its letter is followed by the translated ok text.
        if (connection.OutputOK > 0)
        {
            return " " + _channelOutput[connection.OutputOK] + " - " + VXLanguage.Translate("dialog_output_checkbox_ok");
        }

        // When only Error is set, Error=2 gives " B - " followed by the translated error text.
        if (connection.OutputError > 0)
        {
            return " " + _channelOutput[connection.OutputError] + " - " +
                   VXLanguage.Translate("dialog_output_checkbox_error");
        }

        // Neither output is set, so slot 0's none text is never used by this method.
        return "";
    }

    /// <summary>
    /// SelectionChangeCommitted fires only on a user choice, so setting Text in the constructor
    /// does not raise it.
    /// </summary>
    private void ComboBoxChannel1_SelectionChangeCommitted(object sender, EventArgs e)
    {
        // The field is read at click time, so on a placeholder row the null connection makes the
        // handler do nothing.
        var connection = _connection1;
        if (connection != null && sender is ComboBox comboBox)
        {
            // Relies on the item order from LoadChannels to map the index to a priority level.
            connection.PriorityLevel = (VXPriorityLevel) comboBox.SelectedIndex;
            // Reports the connection's own Index, not this row's position.
            _handler?.Invoke(VXPageEvent.ButtonChannel, connection.Index);
        }
    }

    /// <summary>
    /// Mirror of the channel-one handler for _connection2 and ComboBoxChannel2.
    /// </summary>
    private void ComboBoxChannel2_SelectionChangeCommitted(object sender, EventArgs e)
    {
        var connection = _connection2;
        if (connection != null && sender is ComboBox comboBox)
        {
            // For example, choosing the third entry stores priority level 2.
            connection.PriorityLevel = (VXPriorityLevel) comboBox.SelectedIndex;
            // As with channel one, the value sent is connection.Index rather than _baseIndex + 1.
            _handler?.Invoke(VXPageEvent.ButtonChannel, connection.Index);
        }
    }

    /// <summary>
    /// Checked maps to Silent and unchecked maps to Default. The change is stored on the connection
    /// before the handler is told.
    /// </summary>
    private void SilentMode1_Click(object sender, EventArgs e)
    {
        // Work happens only when the connection is set and the sender is a VXCheckBox.
        var connection = _connection1;
        if (connection != null && sender is VXCheckBox checkBox)
        {
            connection.Velocity = checkBox.Checked ? VXProductVelocity.Silent : VXProductVelocity.Default;
            _handler?.Invoke(VXPageEvent.ButtonSilentMode, connection.Index);
        }
    }

    /// <summary>
    /// Mirror of the channel-one quiet-mode handler for _connection2 and SilentMode2.
    /// </summary>
    private void SilentMode2_Click(object sender, EventArgs e)
    {
        var connection = _connection2;
        if (connection != null && sender is VXCheckBox checkBox)
        {
            connection.Velocity = checkBox.Checked ? VXProductVelocity.Silent : VXProductVelocity.Default;
            _handler?.Invoke(VXPageEvent.ButtonSilentMode, connection.Index);
        }
    }

    /// <summary>
    /// Setup and delete report the row position (_baseIndex or _baseIndex + 1) rather than a
    /// connection Index.
    /// </summary>
    private void ButtonSetup1_Click(object sender, EventArgs e)
    {
        // Needs no connection, because it reads only _baseIndex; with a null handler the click is
        // dropped.
        _handler?.Invoke(VXPageEvent.ButtonSetup, _baseIndex);
    }

    private void ButtonSetup2_Click(object sender, EventArgs e)
    {
        // The second channel's position is the base plus one, so base 4 sends 5.
        _handler?.Invoke(VXPageEvent.ButtonSetup, _baseIndex + 1);
    }

    private void ButtonDelete1_Click(object sender, EventArgs e)
    {
        // Trash event for channel one, using the same position rule as setup.
        _handler?.Invoke(VXPageEvent.ButtonTrash, _baseIndex);
    }

    private void ButtonDelete2_Click(object sender, EventArgs e)
    {
        // Trash event for channel two, sent with _baseIndex + 1.
        _handler?.Invoke(VXPageEvent.ButtonTrash, _baseIndex + 1);
    }

    /// <summary>
    /// Disposes the designer container, if one exists, before the base control releases its child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The designer code shown never assigns components, so it stays null and this branch is
        // skipped.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // Runs on both the disposing and finalizer paths, so the base control still releases its
        // own resources.
        base.Dispose(disposing);
    }


    #region Designer

    /// <summary>
    /// Lays out ten fixed-width columns across two 30-pixel rows inside a panel held at exactly 60
    /// pixels. Row 0 carries channel one and row 1 carries channel two, in the same column order.
    /// The Click, SelectionChangeCommitted and CheckBoxClicked events are wired to the handlers
    /// above.
    /// </summary>
    private void InitializeComponent()
    {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(VXPageInputLine));
            PanelLayout = new TableLayoutPanel();
            LabelOutput1 = new Label();
            ButtonDelete2 = new PictureBox();
            ButtonDelete1 = new PictureBox();
            ButtonSetup2 = new PictureBox();
            ButtonSetup1 = new PictureBox();
            ConnectionState1 = new PictureBox();
            LabelInput1 = new Label();
            LabelAction1 = new Label();
            LabelName1 = new Label();
            LabelType1 = new Label();
            ConnectionState2 = new PictureBox();
            LabelInput2 = new Label();
            LabelAction2 = new Label();
            LabelName2 = new Label();
            LabelType2 = new Label();
            ComboBoxChannel2 = new ComboBox();
            SilentMode2 = new VXCheckBox();
            ComboBoxChannel1 = new ComboBox();
            SilentMode1 = new VXCheckBox();
            LabelOutput2 = new Label();
            PanelLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ButtonDelete2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ButtonDelete1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ButtonSetup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ButtonSetup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ConnectionState1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ConnectionState2).BeginInit();
            SuspendLayout();
            // 
            // PanelLayout
            // 
            PanelLayout.ColumnCount = 10;
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            PanelLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            PanelLayout.Controls.Add(LabelOutput1, 2, 0);
            PanelLayout.Controls.Add(ButtonDelete2, 9, 1);
            PanelLayout.Controls.Add(ButtonDelete1, 9, 0);
            PanelLayout.Controls.Add(ButtonSetup2, 8, 1);
            PanelLayout.Controls.Add(ButtonSetup1, 8, 0);
            PanelLayout.Controls.Add(ConnectionState1, 0, 0);
            PanelLayout.Controls.Add(LabelInput1, 1, 0);
            PanelLayout.Controls.Add(LabelAction1, 3, 0);
            PanelLayout.Controls.Add(LabelName1, 4, 0);
            PanelLayout.Controls.Add(LabelType1, 5, 0);
            PanelLayout.Controls.Add(ConnectionState2, 0, 1);
            PanelLayout.Controls.Add(LabelInput2, 1, 1);
            PanelLayout.Controls.Add(LabelAction2, 3, 1);
            PanelLayout.Controls.Add(LabelName2, 4, 1);
            PanelLayout.Controls.Add(LabelType2, 5, 1);
            PanelLayout.Controls.Add(ComboBoxChannel2, 6, 1);
            PanelLayout.Controls.Add(SilentMode2, 7, 1);
            PanelLayout.Controls.Add(ComboBoxChannel1, 6, 0);
            PanelLayout.Controls.Add(SilentMode1, 7, 0);
            PanelLayout.Controls.Add(LabelOutput2, 2, 1);
            PanelLayout.Dock = DockStyle.Fill;
            PanelLayout.Location = new Point(0, 0);
            PanelLayout.Margin = new Padding(0);
            PanelLayout.MaximumSize = new Size(0, 60);
            PanelLayout.MinimumSize = new Size(0, 60);
            PanelLayout.Name = "PanelLayout";
            PanelLayout.RowCount = 1;
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            PanelLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            PanelLayout.Size = new Size(1050, 60);
            PanelLayout.TabIndex = 1;
            // 
            // LabelOutput1
            // 
            LabelOutput1.AutoEllipsis = true;
            LabelOutput1.Dock = DockStyle.Fill;
            LabelOutput1.Font = new Font("Segoe UI", 9F);
            LabelOutput1.Location = new Point(60, 0);
            LabelOutput1.Margin = new Padding(0);
            LabelOutput1.Name = "LabelOutput1";
            LabelOutput1.Size = new Size(70, 30);
            LabelOutput1.TabIndex = 30;
            LabelOutput1.Text = "label4";
            LabelOutput1.TextAlign = ContentAlignment.MiddleLeft;
            LabelOutput1.UseCompatibleTextRendering = true;
            // 
            // ButtonDelete2
            // 
            ButtonDelete2.Anchor = AnchorStyles.Left;
            ButtonDelete2.Image = (Image)resources.GetObject("ButtonDelete2.Image");
            ButtonDelete2.Location = new Point(950, 34);
            ButtonDelete2.Margin = new Padding(0);
            ButtonDelete2.Name = "ButtonDelete2";
            ButtonDelete2.Size = new Size(22, 22);
            ButtonDelete2.SizeMode = PictureBoxSizeMode.StretchImage;
            ButtonDelete2.TabIndex = 25;
            ButtonDelete2.TabStop = false;
            ButtonDelete2.Click += ButtonDelete2_Click;
            // 
            // ButtonDelete1
            // 
            ButtonDelete1.Anchor = AnchorStyles.Left;
            ButtonDelete1.Image = (Image)resources.GetObject("ButtonDelete1.Image");
            ButtonDelete1.Location = new Point(950, 4);
            ButtonDelete1.Margin = new Padding(0);
            ButtonDelete1.Name = "ButtonDelete1";
            ButtonDelete1.Size = new Size(22, 22);
            ButtonDelete1.SizeMode = PictureBoxSizeMode.StretchImage;
            ButtonDelete1.TabIndex = 24;
            ButtonDelete1.TabStop = false;
            ButtonDelete1.Click += ButtonDelete1_Click;
            // 
            // ButtonSetup2
            // 
            ButtonSetup2.Anchor = AnchorStyles.Left;
            ButtonSetup2.Image = (Image)resources.GetObject("ButtonSetup2.Image");
            ButtonSetup2.Location = new Point(870, 34);
            ButtonSetup2.Margin = new Padding(0);
            ButtonSetup2.Name = "ButtonSetup2";
            ButtonSetup2.Size = new Size(22, 22);
            ButtonSetup2.SizeMode = PictureBoxSizeMode.StretchImage;
            ButtonSetup2.TabIndex = 23;
            ButtonSetup2.TabStop = false;
            ButtonSetup2.Click += ButtonSetup2_Click;
            // 
            // ButtonSetup1
            // 
            ButtonSetup1.Anchor = AnchorStyles.Left;
            ButtonSetup1.Image = (Image)resources.GetObject("ButtonSetup1.Image");
            ButtonSetup1.Location = new Point(870, 4);
            ButtonSetup1.Margin = new Padding(0);
            ButtonSetup1.Name = "ButtonSetup1";
            ButtonSetup1.Size = new Size(22, 22);
            ButtonSetup1.SizeMode = PictureBoxSizeMode.StretchImage;
            ButtonSetup1.TabIndex = 22;
            ButtonSetup1.TabStop = false;
            ButtonSetup1.Click += ButtonSetup1_Click;
            // 
            // ConnectionState1
            // 
            ConnectionState1.Anchor = AnchorStyles.None;
            ConnectionState1.Image = Resources.circle;
            ConnectionState1.Location = new Point(4, 4);
            ConnectionState1.Name = "ConnectionState1";
            ConnectionState1.Size = new Size(22, 22);
            ConnectionState1.SizeMode = PictureBoxSizeMode.StretchImage;
            ConnectionState1.TabIndex = 11;
            ConnectionState1.TabStop = false;
            // 
            // LabelInput1
            // 
            LabelInput1.AutoEllipsis = true;
            LabelInput1.Dock = DockStyle.Fill;
            LabelInput1.Font = new Font("Segoe UI", 9F);
            LabelInput1.Location = new Point(33, 0);
            LabelInput1.Name = "LabelInput1";
            LabelInput1.Size = new Size(24, 30);
            LabelInput1.TabIndex = 0;
            LabelInput1.Text = "label1";
            LabelInput1.TextAlign = ContentAlignment.MiddleLeft;
            LabelInput1.UseCompatibleTextRendering = true;
            // 
            // LabelAction1
            // 
            LabelAction1.AutoEllipsis = true;
            LabelAction1.Dock = DockStyle.Fill;
            LabelAction1.Font = new Font("Segoe UI", 9F);
            LabelAction1.Location = new Point(133, 0);
            LabelAction1.Name = "LabelAction1";
            LabelAction1.Size = new Size(114, 30);
            LabelAction1.TabIndex = 1;
            LabelAction1.Text = "label2";
            LabelAction1.TextAlign = ContentAlignment.MiddleLeft;
            LabelAction1.UseCompatibleTextRendering = true;
            // 
            // LabelName1
            // 
            LabelName1.AutoEllipsis = true;
            LabelName1.Dock = DockStyle.Fill;
            LabelName1.Font = new Font("Segoe UI", 9F);
            LabelName1.Location = new Point(253, 0);
            LabelName1.Name = "LabelName1";
            LabelName1.Size = new Size(194, 30);
            LabelName1.TabIndex = 2;
            LabelName1.Text = "label3";
            LabelName1.TextAlign = ContentAlignment.MiddleLeft;
            LabelName1.UseCompatibleTextRendering = true;
            // 
            // LabelType1
            // 
            LabelType1.AutoEllipsis = true;
            LabelType1.Dock = DockStyle.Fill;
            LabelType1.Font = new Font("Segoe UI", 9F);
            LabelType1.Location = new Point(453, 0);
            LabelType1.Name = "LabelType1";
            LabelType1.Size = new Size(114, 30);
            LabelType1.TabIndex = 3;
            LabelType1.Text = "label4";
            LabelType1.TextAlign = ContentAlignment.MiddleLeft;
            LabelType1.UseCompatibleTextRendering = true;
            // 
            // ConnectionState2
            // 
            ConnectionState2.Anchor = AnchorStyles.None;
            ConnectionState2.Image = Resources.circle;
            ConnectionState2.Location = new Point(4, 34);
            ConnectionState2.Name = "ConnectionState2";
            ConnectionState2.Size = new Size(22, 22);
            ConnectionState2.SizeMode = PictureBoxSizeMode.Zoom;
            ConnectionState2.TabIndex = 12;
            ConnectionState2.TabStop = false;
            // 
            // LabelInput2
            // 
            LabelInput2.AutoEllipsis = true;
            LabelInput2.Dock = DockStyle.Fill;
            LabelInput2.Font = new Font("Segoe UI", 9F);
            LabelInput2.Location = new Point(33, 30);
            LabelInput2.Name = "LabelInput2";
            LabelInput2.Size = new Size(24, 30);
            LabelInput2.TabIndex = 13;
            LabelInput2.Text = "label1";
            LabelInput2.TextAlign = ContentAlignment.MiddleLeft;
            LabelInput2.UseCompatibleTextRendering = true;
            // 
            // LabelAction2
            // 
            LabelAction2.AutoEllipsis = true;
            LabelAction2.Dock = DockStyle.Fill;
            LabelAction2.Font = new Font("Segoe UI", 9F);
            LabelAction2.Location = new Point(133, 30);
            LabelAction2.Name = "LabelAction2";
            LabelAction2.Size = new Size(114, 30);
            LabelAction2.TabIndex = 14;
            LabelAction2.Text = "label2";
            LabelAction2.TextAlign = ContentAlignment.MiddleLeft;
            LabelAction2.UseCompatibleTextRendering = true;
            // 
            // LabelName2
            // 
            LabelName2.AutoEllipsis = true;
            LabelName2.Dock = DockStyle.Fill;
            LabelName2.Font = new Font("Segoe UI", 9F);
            LabelName2.Location = new Point(253, 30);
            LabelName2.Name = "LabelName2";
            LabelName2.Size = new Size(194, 30);
            LabelName2.TabIndex = 15;
            LabelName2.Text = "label3";
            LabelName2.TextAlign = ContentAlignment.MiddleLeft;
            LabelName2.UseCompatibleTextRendering = true;
            // 
            // LabelType2
            // 
            LabelType2.AutoEllipsis = true;
            LabelType2.Dock = DockStyle.Fill;
            LabelType2.Font = new Font("Segoe UI", 9F);
            LabelType2.Location = new Point(453, 30);
            LabelType2.Name = "LabelType2";
            LabelType2.Size = new Size(114, 30);
            LabelType2.TabIndex = 16;
            LabelType2.Text = "label4";
            LabelType2.TextAlign = ContentAlignment.MiddleLeft;
            LabelType2.UseCompatibleTextRendering = true;
            // 
            // ComboBoxChannel2
            // 
            ComboBoxChannel2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ComboBoxChannel2.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxChannel2.FormattingEnabled = true;
            ComboBoxChannel2.Location = new Point(570, 33);
            ComboBoxChannel2.Margin = new Padding(0, 0, 10, 0);
            ComboBoxChannel2.Name = "ComboBoxChannel2";
            ComboBoxChannel2.Size = new Size(170, 23);
            ComboBoxChannel2.TabIndex = 17;
            ComboBoxChannel2.SelectionChangeCommitted += ComboBoxChannel2_SelectionChangeCommitted;
            // 
            // SilentMode2
            // 
            SilentMode2.Checked = false;
            SilentMode2.Dock = DockStyle.Fill;
            SilentMode2.Location = new Point(750, 30);
            SilentMode2.Margin = new Padding(0);
            SilentMode2.Name = "SilentMode2";
            SilentMode2.Size = new Size(120, 30);
            SilentMode2.TabIndex = 27;
            SilentMode2.TextOff = VXLanguage.Translate("scene_silent_mode_off");
            SilentMode2.TextOn = VXLanguage.Translate("scene_silent_mode_on");
            SilentMode2.CheckBoxClicked += SilentMode2_Click;
            // 
            // ComboBoxChannel1
            // 
            ComboBoxChannel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ComboBoxChannel1.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxChannel1.FormattingEnabled = true;
            ComboBoxChannel1.Location = new Point(570, 3);
            ComboBoxChannel1.Margin = new Padding(0, 0, 10, 0);
            ComboBoxChannel1.Name = "ComboBoxChannel1";
            ComboBoxChannel1.Size = new Size(170, 23);
            ComboBoxChannel1.TabIndex = 10;
            ComboBoxChannel1.SelectionChangeCommitted += ComboBoxChannel1_SelectionChangeCommitted;
            // 
            // SilentMode1
            // 
            SilentMode1.Checked = false;
            SilentMode1.Dock = DockStyle.Fill;
            SilentMode1.Location = new Point(750, 0);
            SilentMode1.Margin = new Padding(0);
            SilentMode1.Name = "SilentMode1";
            SilentMode1.Size = new Size(120, 30);
            SilentMode1.TabIndex = 26;
            SilentMode1.TextOff = VXLanguage.Translate("scene_silent_mode_off");
            SilentMode1.TextOn = VXLanguage.Translate("scene_silent_mode_on");
            SilentMode1.CheckBoxClicked += SilentMode1_Click;
            // 
            // LabelOutput2
            // 
            LabelOutput2.AutoEllipsis = true;
            LabelOutput2.Dock = DockStyle.Fill;
            LabelOutput2.Font = new Font("Segoe UI", 9F);
            LabelOutput2.Location = new Point(60, 30);
            LabelOutput2.Margin = new Padding(0);
            LabelOutput2.Name = "LabelOutput2";
            LabelOutput2.Size = new Size(70, 30);
            LabelOutput2.TabIndex = 32;
            LabelOutput2.Text = "label4";
            LabelOutput2.TextAlign = ContentAlignment.MiddleLeft;
            LabelOutput2.UseCompatibleTextRendering = true;
            // 
            // VXPageInputLine
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(PanelLayout);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(8, 0, 0, 0);
            MaximumSize = new Size(0, 60);
            MinimumSize = new Size(0, 60);
            Name = "VXPageInputLine";
            Size = new Size(1050, 60);
            PanelLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ButtonDelete2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ButtonDelete1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ButtonSetup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ButtonSetup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ConnectionState1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ConnectionState2).EndInit();
            ResumeLayout(false);
        }

        #endregion

    /// <summary>
    /// Designer container that Dispose releases when it is set.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Ten-column grid holding every control below; it is this control's only direct child.
    /// </summary>
    private TableLayoutPanel PanelLayout;
    /// <summary>
    /// The controls are public, so other code can reach them, and the constructors overwrite their
    /// designer texts.
    /// </summary>
    public Label LabelInput1;
    public Label LabelAction1;
    public Label LabelName1;
    public Label LabelType1;
    /// <summary>
    /// Priority selector for channel one; as a DropDownList, it accepts only the items loaded by
    /// LoadChannels.
    /// </summary>
    public ComboBox ComboBoxChannel1;
    /// <summary>
    /// Shows the filled or plain circle that the constructor picks from the assignment.
    /// </summary>
    public PictureBox ConnectionState1;
    public PictureBox ConnectionState2;
    public Label LabelInput2;
    public Label LabelAction2;
    public Label LabelName2;
    public Label LabelType2;
    public ComboBox ComboBoxChannel2;
    /// <summary>
    /// These PictureBoxes act as buttons through their Click events, and with TabStop off they can
    /// be used only with the mouse.
    /// </summary>
    public PictureBox ButtonSetup2;
    public PictureBox ButtonSetup1;
    public PictureBox ButtonDelete2;
    public PictureBox ButtonDelete1;
    /// <summary>
    /// VXCheckBox raises CheckBoxClicked, which the designer wires to the quiet-mode handlers.
    /// </summary>
    public VXCheckBox SilentMode1;
    /// <summary>
    /// Quiet-mode toggle for channel two, wired to SilentMode2_Click.
    /// </summary>
    public VXCheckBox SilentMode2;
    /// <summary>
    /// Holds the summary built by OutputText in column 2 of row 0, and AutoEllipsis trims text that
    /// is too long for the 70-pixel column.
    /// </summary>
    public Label LabelOutput1;
    public Label LabelOutput2;
}
