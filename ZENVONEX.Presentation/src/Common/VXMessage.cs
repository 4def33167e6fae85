/*
 * Borderless, topmost notice windows stacked in the bottom-right corner of one owner form,
 * coloured by severity. The owner, the list of open notices and a one-second timer are static and
 * shared by all notices. SetOwner must be called first; until then Add discards messages. On each
 * tick every notice counts down and is closed when it reaches zero, and then the stack is
 * repositioned. List changes and placement run on the owner's thread through Invoke.
 */
using System.ComponentModel;
using ZENVONEX.Common;

namespace ZENVONEX.Presentation.View.Common;

public class VXMessage : Form
{
	public enum VXMessageType
	{
		Normal,
		Warning,
		Error
	}
	
	// Static Members
	private static readonly Size MESSAGE_SIZE = new Size(200,50);
	private static Form? _owner;
	
	private static List<VXMessage> _messageList = new();
	private const int MESSAGE_SPACING = 8;
	private const float MESSAGE_OPACITY = 0.85f;
	/// <summary>
	/// Counted in ticks of the 1000 ms timer, so a notice lasts about 15 seconds.
	/// </summary>
	private const int MESSAGE_LIFESPAN = 15;
	
	private static System.Windows.Forms.Timer? _lifetimeTimer;
	
	// Controls
	private IContainer? components;
	private Panel Panel;
	private Label Label;

	// Instance Members
	private int _lifeSpan = MESSAGE_LIFESPAN;
	
	public VXMessage(string text, VXMessageType type)
	{
		InitializeComponent();
		
		FormBorderStyle = FormBorderStyle.None;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		TopMost = true;
		Opacity = MESSAGE_OPACITY;
		Label.Text = text;
		
		switch (type)
		{
			case VXMessageType.Normal:
				Panel.BackColor = Color.LightGray;
				Label.ForeColor = Color.Black;
				break;
			case VXMessageType.Warning:
				Panel.BackColor = Color.Yellow;
				Label.ForeColor = Color.Black;
				break;
			case VXMessageType.Error:
				Panel.BackColor = Color.Red;
				Label.ForeColor = Color.White;
				break;
		}
	}

	public static void SetOwner(Form owner)
	{
		// Bind the owner and automatically update the position of messages if the owner is changed/moved
		_owner = owner;
		// Every move or resize of the owner restacks the notices against its new client area.
		_owner.LocationChanged += (_, __) => UpdatePositions();
		_owner.SizeChanged += (_, __) => UpdatePositions();
		
		// Start the message lifetime timer
		_lifetimeTimer = new System.Windows.Forms.Timer();
		_lifetimeTimer.Interval = 1000;
		_lifetimeTimer.Tick += LifetimeTimer_Tick;
		_lifetimeTimer.Start();
	}

	/// <summary>
	/// This only halts the countdown; notices already shown stay open.
	/// </summary>
	public static void Stop()
	{
		_lifetimeTimer?.Stop();
	}
	
	public static void Add(VXMessageType type, string text)
	{
		if (_owner==null) return;
		
		_owner.Invoke(new Action(()=>
		{
			var message = new VXMessage(text, type);
			message.Shown += (_, __) => UpdatePositions();
			_messageList.Add(message);
			message.Show(_owner);
			UpdatePositions();
		}));
	}

	// Callback from owner when lifetime timer ticks
	private static void LifetimeTimer_Tick(object? sender, EventArgs e)
	{
		if (_owner == null) return;

		_owner.Invoke(new Action(() =>
		{
			var removed = false;

			// Walking backwards keeps RemoveAt(i) from shifting entries that have not been visited
			// yet.
			for (var i = _messageList.Count - 1; i >= 0; i--)
			{
				var message = _messageList[i];
				message._lifeSpan--;
				if (message._lifeSpan <= 0)
				{
					message.Close();
					_messageList.RemoveAt(i);
					removed = true;
				}
			}

			if (removed) UpdatePositions();
		}));
	}

	// Update the position of all messages relative to the bindede owner
	private static void UpdatePositions()
	{
		if (_owner == null) return;

		_owner.Invoke(new Action(() =>
		{
			var o = _owner.PointToScreen(Point.Empty);

			// Bottom-right anchor for each message in the list
			int bottomY = o.Y + _owner.ClientSize.Height - MESSAGE_SPACING;

			foreach (var g in _messageList)
			{
				g.Location = new Point(o.X + _owner.ClientSize.Width - g.Width - MESSAGE_SPACING, bottomY - g.Height);
				bottomY -= (g.Height + MESSAGE_SPACING);
			}
		}));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		Panel = new Panel();
		Label = new Label();
		Panel.SuspendLayout();
		SuspendLayout();
		// 
		// Panel
		// 
		Panel.Controls.Add(Label);
		Panel.Dock = DockStyle.Fill;
		Panel.Location = new Point(0, 0);
		Panel.Name = "Panel";
		Panel.Size = new Size(184, 56);
		Panel.TabIndex = 0;
		// 
		// Label
		// 
		Label.Dock = DockStyle.Fill;
		Label.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
		Label.Location = new Point(0, 0);
		Label.Name = "Label";
		Label.Size = new Size(184, 56);
		Label.TabIndex = 0;
		Label.Text = "A very very long error message that will span at least three lines of text and really should not be that long";
		// 
		// VXMessage
		// 
		AutoScaleDimensions = new SizeF(96F, 96F);
		AutoScaleMode = AutoScaleMode.Dpi;
		ClientSize = new Size(184, 56);
		Controls.Add(Panel);
		Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
		Name = "VXMessage";
		Text = "VXMessage";
		Panel.ResumeLayout(false);
		ResumeLayout(false);
	}
}
