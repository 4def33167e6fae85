/*
 * Shows the configured input connections as up to five rows in a scrolling table under a fixed
 * header. Each row covers the connections at indices 2n and 2n+1. The constructor fills the list
 * with placeholder rows. Initialize sets texts, colours and the header, and calls Activate only
 * when the domain holds connections. Activate rebuilds the rows from the domain, and row and
 * button clicks become page events for the host handler.
 */
using ZENVONEX.Application;
using ZENVONEX.Common;
using ZENVONEX.Domain.Connection;
using ZENVONEX.Presentation.View.Page;

namespace ZENVONEX.Presentation.View
{
  public partial class VXPageInput : VXPage
  {
    private IVXApplication _application;

    /// <summary>
    /// Host callback that receives a page event with either a connection index or the clicked
    /// button.
    /// </summary>
    private Action<VXPageEvent, object> _handler;

    public VXPageInput(IVXApplication application, Action<VXPageEvent, object> handler)
    {
      this.InitializeComponent();

      _application = application;
      _handler = handler;

      // The list is replaced with five placeholder rows starting at indices 0, 2, 4, 6 and 8.
      // RowCount grows before each Add, so each line lands in a new last row sized to the line's
      // height.
      this.PanelList.Controls.Clear();
      for (int n = 0; n < 5; n++)
      {
        VXPageInputLine line = new VXPageInputLine(n * 2);
        this.PanelList.RowCount++;
        this.PanelList.RowStyles.Add(new RowStyle(SizeType.Absolute, line.Height));
        this.PanelList.Controls.Add(line, 0, PanelList.RowCount - 1);
      }
    }

    // Public methods

    public override void Initialize(VXDictionary setup)
    {
      this.Dock = DockStyle.Fill;

      this.PanelButton.BackColor = VXUtility.LighterColor(SystemColors.Control, 0.5f);

      this.LabelCaption.Text = VXLanguage.Translate("connection_label_caption");

      this.ButtonAddInput.Text = VXLanguage.Translate("connection_button_add_input");
      // Keeps the colour in step with the enabled state: sky blue when enabled, the light control
      // colour otherwise.
      this.ButtonAddInput.EnabledChanged += delegate (object s, EventArgs e)
      {
        this.ButtonAddInput.BackColor = ButtonAddInput.Enabled ? Color.SkyBlue : SystemColors.ControlLight;
      };

      VXPageInputHeader header = new VXPageInputHeader
      {
        AutoSize = true,
        AutoSizeMode = AutoSizeMode.GrowAndShrink,
        Dock = DockStyle.Top
      };

      // Cell (0,0) holds the header, and any control already there is removed first, so repeated
      // Initialize calls leave one header.
      this.PanelListLayout.SuspendLayout();
      Control control = this.PanelListLayout.GetControlFromPosition(0, 0);
      if (control != null)
      {
        this.PanelListLayout.Controls.Remove(control);
      }
      this.PanelListLayout.Controls.Add(header, 0, 0);
      this.PanelListLayout.ResumeLayout(true);

      // With no connections, the constructor's placeholder rows stay in place.
      if (_application.Domain.ConnectionList.Count > 0) { this.Activate(); }
    }

    public override void Activate()
    {
      // Rows, styles and the row count are cleared first, so no row from an earlier activation
      // remains.
      ClearInput();

      for (int n = 0; n < 5; n++)
      {
        // Pair n takes indices 2n and 2n+1; for example, n = 3 shows connections 6 and 7.
        VXConnection connection1 = _application.Domain.ConnectionWithIndex(n * 2);
        VXConnection connection2 = _application.Domain.ConnectionWithIndex(n * 2 + 1);
        UpdateInput(connection1, connection2);
      }
    }

    public override void Deactivate() { }

    public void ClearInput()
    {
      // The removed rows are disposed, so their window handles do not pile up with every
      // activation.
      var lines = this.PanelList.Controls.Cast<Control>().ToList();
      this.PanelList.Controls.Clear();
      lines.ForEach(line => line.Dispose());
      this.PanelList.RowStyles.Clear();
      this.PanelList.RowCount = 0;
    }

    public void UpdateInput(VXConnection connection1, VXConnection connection2)
    {
      // The row goes to the table row equal to the first connection's index, so the 6/7 pair sits
      // at row 6.
      int index = connection1.Index;

      this.PanelListLayout.SuspendLayout();

      // Only the first connection's assignment decides: linked gets the combined linked row,
      // anything else the normal two-connection row.
      if (connection1.Assignment != VXConnectionAssignment.Group)
      {
        VXPageInputLine inputLine = new VXPageInputLine(index, connection1, connection2, this.InputLine_Click)
        {
          AutoSize = true,
          AutoSizeMode = AutoSizeMode.GrowAndShrink,
          Dock = DockStyle.Top,
        };
        this.PanelList.Controls.Add(inputLine, 0, index);
      }
      else
      {
        VXPageInputLineLinked inputLineLinked = new VXPageInputLineLinked(index, connection1, connection2, this.InputLine_Click)
        {
          AutoSize = true,
          AutoSizeMode = AutoSizeMode.GrowAndShrink,
          Dock = DockStyle.Top,
        };
        this.PanelList.Controls.Add(inputLineLinked, 0, index);
      }

      this.PanelListLayout.ResumeLayout(true);
    }

    // Private methods

    private void InputLine_Click(VXPageEvent button, int index)
    {
      // Row button events map to connection-input events carrying the input index; expand and run
      // end here without notifying the host.
      switch (button)
      {
        case VXPageEvent.ButtonChannel:
          _handler?.Invoke(VXPageEvent.ConnectionInputChannel, index);
          break;
        case VXPageEvent.ButtonBlocked:
          _handler?.Invoke(VXPageEvent.ConnectionInputBlocked, index);
          break;
        case VXPageEvent.ButtonSilentMode:
          _handler?.Invoke(VXPageEvent.ConnectionInputSilentMode, index);
          break;
        case VXPageEvent.ButtonSetup:
          _handler?.Invoke(VXPageEvent.ConnectionInputEdit, index);
          break;
        case VXPageEvent.ButtonTrash:
          _handler?.Invoke(VXPageEvent.ConnectionInputDelete, index);
          break;
        case VXPageEvent.ButtonExpand:
        case VXPageEvent.ButtonRun:
          break;
        default:
          break;

      }
    }

    private void ButtonOutputs_Click(object sender, EventArgs e)
    {
      _handler?.Invoke(VXPageEvent.ConnectionOutput, sender);
    }

    /// <summary>
    /// The add request carries the button itself rather than an index.
    /// </summary>
    private void ButtonAddInput_Click(object sender, EventArgs e)
    {
      _handler.Invoke(VXPageEvent.ConnectionInputAdd, sender);
    }
  }
}
