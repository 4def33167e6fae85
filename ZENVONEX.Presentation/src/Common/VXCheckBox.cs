/*
 * On/off toggle made of a picture and a label. Clicking the picture flips Checked, which swaps the
 * image and the TextOn or TextOff text, and then raises CheckBoxClicked. Setting Checked from code
 * changes the display but raises no event. After Load, the picture and the label are centred
 * vertically once.
 */
using System.ComponentModel;
using ZENVONEX.Common;
using ZENVONEX.Presentation.Properties;

namespace ZENVONEX.Presentation.View.Common;

public class VXCheckBox : UserControl
{
	// Controls
	private IContainer? components;
	public PictureBox Image;
	private Label Label;

	// Properties
	private bool _checked;
	public bool Checked { get => _checked; set => SetChecked(value); }
	
	public event EventHandler? CheckBoxClicked;

	private string _textOff = "Off";
	public string TextOff { get => _textOff; set { _textOff = value; SetChecked(_checked); } }
	
	private string _textOn = "On";
	public string TextOn { get => _textOn; set { _textOn = value; SetChecked(_checked); } }

	// Constructor
	public VXCheckBox()
	{
		InitializeComponent();
		SetChecked(false);
		// BeginInvoke queues the layout so it runs after the Load handlers return.
		Load += (_, __) => BeginInvoke((MethodInvoker)InitializeLayoutOnce);
	}
	
	private void SetChecked(bool onOff)
	{
		_checked = onOff;
		if (_checked)
		{
			Image.Image = Resources.check_on;
			Label.Text = _textOn;
		}
		else
		{
			Image.Image = Resources.check_off;
			Label.Text = _textOff;
		}
	}

	private void Image_Click(object sender, EventArgs e)
	{
		// The state flips before the event, so handlers read the new value.
		Checked = !Checked;
		CheckBoxClicked?.Invoke(this, EventArgs.Empty);
	}

	private bool _initialized;
	private void InitializeLayoutOnce()
	{
		// The flag makes any later call do nothing.
		if (_initialized) return;
		_initialized = true;

		SuspendLayout();
		try
		{
			AdjustLayout();
		}
		finally
		{
			ResumeLayout(performLayout: true);
		}
	}

	private void AdjustLayout()
	{
		Image.Size = new Size(35,22);
		// With Height 30 and a 22 px image, y = (30 - 22) / 2 = 4, which matches the designer
		// position.
		Image.Location = new Point(2, (Height - Image.Height) / 2);
		Label.Location = new Point(40, (Height - Label.Height) / 2);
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
		Image = new PictureBox();
		Label = new Label();
		((ISupportInitialize)Image).BeginInit();
		SuspendLayout();
		// 
		// Image
		// 
		Image.Anchor = AnchorStyles.None;
		Image.Image = Resources.check_off;
		Image.Location = new Point(2, 4);
		Image.Margin = new Padding(0);
		Image.Name = "Image";
		Image.Size = new Size(35, 22);
		Image.SizeMode = PictureBoxSizeMode.StretchImage;
		Image.TabIndex = 0;
		Image.TabStop = false;
		Image.Click += Image_Click;
		// 
		// Label
		// 
		Label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		Label.AutoEllipsis = true;
		Label.Location = new Point(40, 0);
		Label.Margin = new Padding(0);
		Label.Name = "Label";
		Label.Size = new Size(177, 30);
		Label.TabIndex = 1;
		Label.Text = "label1";
		Label.TextAlign = ContentAlignment.MiddleLeft;
		Label.UseMnemonic = false;
		// 
		// VXCheckBox
		// 
		AutoScaleDimensions = new SizeF(96F, 96F);
		AutoScaleMode = AutoScaleMode.Dpi;
		Controls.Add(Label);
		Controls.Add(Image);
		Margin = new Padding(0);
		Name = "VXCheckBox";
		Size = new Size(217, 30);
		((ISupportInitialize)Image).EndInit();
		ResumeLayout(false);
	}
}
