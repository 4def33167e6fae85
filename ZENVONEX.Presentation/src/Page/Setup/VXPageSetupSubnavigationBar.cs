/*
 * Horizontal sub-menu for the setup area with four navigation buttons in a table, of which only
 * device management and software update are shown. Every button click goes to one handler, which
 * maps the button to a VXPageEvent and passes it, with the button, to the callback given to
 * SetHandler. If no callback is set, clicks do nothing. SelectButton resets all four labels and
 * then colours the chosen one red.
 */
using ZENVONEX.Common;

namespace ZENVONEX.Presentation.View.Page.Setup;

public class VXPageSetupSubnavigationBar : UserControl
{
	// Parameters
	private Action<VXPageEvent, object>? _handler;

	// Controls
	public VXNavigationButton ButtonDeviceManagement;
	public VXNavigationButton ButtonSoftwareUpdate;
	public VXNavigationButton ButtonSerialSetup;
	public VXNavigationButton ButtonSystemLogs;
	private TableLayoutPanel PanelNavigation;

	// Constructor
	public VXPageSetupSubnavigationBar()
	{
		InitializeComponent();
		Dock = DockStyle.Fill;
		
		// These two stay hidden but still take up table columns 2 and 3.
		ButtonSerialSetup.Visible = false;
		ButtonSystemLogs.Visible = false;

	}

	public void Activate()
	{
		// The texts are looked up again on every call.
		ButtonDeviceManagement.Label.Text = VXLanguage.Translate("management_menu_device");
		ButtonSoftwareUpdate.Label.Text = VXLanguage.Translate("management_menu_software");
	}

	public void SelectButton(VXNavigationButton button)
	{
		ButtonDeviceManagement.Label.ForeColor = SystemColors.ControlText;
		ButtonSoftwareUpdate.Label.ForeColor = SystemColors.ControlText;
		ButtonSerialSetup.Label.ForeColor = SystemColors.ControlText;
		ButtonSystemLogs.Label.ForeColor = SystemColors.ControlText;
		// A button that is none of the four, such as null, leaves all labels in ControlText.
		if (button == ButtonDeviceManagement) ButtonDeviceManagement.Label.ForeColor = Color.Red;
		if (button == ButtonSoftwareUpdate) ButtonSoftwareUpdate.Label.ForeColor = Color.Red;
		if (button == ButtonSerialSetup) ButtonSerialSetup.Label.ForeColor = Color.Red;
		if (button == ButtonSystemLogs) ButtonSystemLogs.Label.ForeColor = Color.Red;
	}

	public void SetHandler(Action<VXPageEvent, object> handler) => _handler = handler;

	private void ButtonNavigation_Click(object sender, EventArgs e)
	{
		if (sender is VXNavigationButton button)
		{
			// The clicked button itself is passed on as the event payload.
			if (button == ButtonDeviceManagement) _handler?.Invoke(VXPageEvent.SetupDeviceManagement, sender);
			else if (button == ButtonSoftwareUpdate) _handler?.Invoke(VXPageEvent.SetupSoftwareUpdate, sender);
			else if (button == ButtonSerialSetup) _handler?.Invoke(VXPageEvent.SetupSerialSetup, sender);
			else if (button == ButtonSystemLogs) _handler?.Invoke(VXPageEvent.SetupSystemLogs, sender);
		}
	}

	/// <summary>
	/// The table has two fixed columns of 250 px, then three percent columns that split the
	/// remaining width equally; the fifth column holds no control.
	/// </summary>
	private void InitializeComponent()
	{
		ButtonDeviceManagement = new VXNavigationButton();
		ButtonSoftwareUpdate = new VXNavigationButton();
		ButtonSerialSetup = new VXNavigationButton();
		ButtonSystemLogs = new VXNavigationButton();
		PanelNavigation = new TableLayoutPanel();
		PanelNavigation.SuspendLayout();
		SuspendLayout();
		// 
		// ButtonDeviceManagement
		// 
		ButtonDeviceManagement.Caption = "menu_device";
		ButtonDeviceManagement.Dock = DockStyle.Fill;
		ButtonDeviceManagement.Location = new Point(3, 2);
		ButtonDeviceManagement.Margin = new Padding(3, 2, 3, 2);
		ButtonDeviceManagement.Name = "ButtonDeviceManagement";
		ButtonDeviceManagement.Radius = 0;
		ButtonDeviceManagement.Separator = true;
		ButtonDeviceManagement.Size = new Size(244, 50);
		ButtonDeviceManagement.TabIndex = 0;
		ButtonDeviceManagement.Click += ButtonNavigation_Click;
		// 
		// ButtonSoftwareUpdate
		// 
		ButtonSoftwareUpdate.Caption = "menu_software";
		ButtonSoftwareUpdate.Dock = DockStyle.Fill;
		ButtonSoftwareUpdate.Location = new Point(253, 2);
		ButtonSoftwareUpdate.Margin = new Padding(3, 2, 3, 2);
		ButtonSoftwareUpdate.Name = "ButtonSoftwareUpdate";
		ButtonSoftwareUpdate.Radius = 0;
		ButtonSoftwareUpdate.Separator = true;
		ButtonSoftwareUpdate.Size = new Size(244, 50);
		ButtonSoftwareUpdate.TabIndex = 1;
		ButtonSoftwareUpdate.Click += ButtonNavigation_Click;
		// 
		// ButtonSerialSetup
		// 
		ButtonSerialSetup.Caption = "SERIAL SETUP";
		ButtonSerialSetup.Dock = DockStyle.Fill;
		ButtonSerialSetup.Location = new Point(503, 2);
		ButtonSerialSetup.Margin = new Padding(3, 2, 3, 2);
		ButtonSerialSetup.Name = "ButtonSerialSetup";
		ButtonSerialSetup.Radius = 0;
		ButtonSerialSetup.Separator = true;
		ButtonSerialSetup.Size = new Size(179, 50);
		ButtonSerialSetup.TabIndex = 2;
		ButtonSerialSetup.Click += ButtonNavigation_Click;
		// 
		// ButtonSystemLogs
		// 
		ButtonSystemLogs.Caption = "SYSTEM LOGS";
		ButtonSystemLogs.Dock = DockStyle.Fill;
		ButtonSystemLogs.Location = new Point(688, 2);
		ButtonSystemLogs.Margin = new Padding(3, 2, 3, 2);
		ButtonSystemLogs.Name = "ButtonSystemLogs";
		ButtonSystemLogs.Radius = 0;
		ButtonSystemLogs.Separator = true;
		ButtonSystemLogs.Size = new Size(179, 50);
		ButtonSystemLogs.TabIndex = 3;
		ButtonSystemLogs.Click += ButtonNavigation_Click;
		// 
		// PanelNavigation
		// 
		PanelNavigation.ColumnCount = 5;
		PanelNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		PanelNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		PanelNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333332F));
		PanelNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333332F));
		PanelNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.333332F));
		PanelNavigation.Controls.Add(ButtonDeviceManagement, 0, 0);
		PanelNavigation.Controls.Add(ButtonSystemLogs, 3, 0);
		PanelNavigation.Controls.Add(ButtonSoftwareUpdate, 1, 0);
		PanelNavigation.Controls.Add(ButtonSerialSetup, 2, 0);
		PanelNavigation.Dock = DockStyle.Fill;
		PanelNavigation.Location = new Point(0, 0);
		PanelNavigation.Name = "PanelNavigation";
		PanelNavigation.RowCount = 1;
		PanelNavigation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		PanelNavigation.Size = new Size(1056, 54);
		PanelNavigation.TabIndex = 4;
		// 
		// VXPageSetupSubnavigationBar
		// 
		AutoScaleDimensions = new SizeF(96F, 96F);
		AutoScaleMode = AutoScaleMode.Dpi;
		BackColor = SystemColors.Control;
		Controls.Add(PanelNavigation);
		Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
		Name = "VXPageSetupSubnavigationBar";
		Size = new Size(1056, 54);
		PanelNavigation.ResumeLayout(false);
		ResumeLayout(false);
	}
}
