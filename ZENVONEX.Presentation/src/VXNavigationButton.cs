/*
 * Wraps a bold, centered caption and a gray strip in a two-column table so the whole control acts
 * as one navigation button. The Caption and Separator setters both re-run the column sizing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Presentation.View.Common;
namespace ZENVONEX.Presentation.View
{
	#region Class VXNavigationButton
	public class VXNavigationButton : VXUserControl
	{
		private const int SEPARATOR_WIDTH = 1;
		private const int IMAGE_WIDTH = 32;
		#region Caption

		[Category("Appearance"), Description("Caption shown in the navigation button.")]
		public string Caption
		{
			get
			{
				return Label.Text;
			}
			set
			{
				// Trim is called on value directly, so the caption must not be null.
				Label.Text = value.Trim();
				ResizeColumns();
			}
		}
		#endregion

		#region Properties

		[Category("Appearance"), Description("Add Separator to end og button.")]
		public bool Separator
		{
			get
			{
				return _separator;
			}
			set
			{
				_separator = value;
				ResizeColumns();
			}
		}
		#endregion

		#region Private methode
		private void ResizeColumns()
		{
			// SEPARATOR_WIDTH serves as both the column index (1, the strip column holding PanelSeparator)
			// and the width in pixels, so the strip is either 1 pixel wide or collapsed to 0.
			PanelButton.ColumnStyles[SEPARATOR_WIDTH].SizeType = SizeType.Absolute;
			if (_separator)
			{
				PanelButton.ColumnStyles[SEPARATOR_WIDTH].Width = SEPARATOR_WIDTH;
			}
			else
			{
				PanelButton.ColumnStyles[SEPARATOR_WIDTH].Width = 0;
			}
		}
		#endregion

		public VXNavigationButton()
		{
			InitializeComponent();
			// This applies the default _separator once PanelButton exists; before
			// InitializeComponent, ResizeColumns would hit a null panel.
			ResizeColumns();
		}
		private bool _separator = true;
		#region Private event procedures

		private void Label_Click(object sender, EventArgs e)
		{
			// Re-raises the label's click as this control's Click, which the navigation bar
			// subscribes to.
			OnClick(e);
		}
		#endregion

		#region Designer
		private IContainer components;
		public TableLayoutPanel PanelButton;
		public ToolTip ToolTip;
		public Label Label;
		public Panel PanelSeparator;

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
			components = new Container();
			PanelButton = new TableLayoutPanel();
			PanelSeparator = new Panel();
			Label = new Label();
			ToolTip = new ToolTip(components);
			PanelButton.SuspendLayout();
			SuspendLayout();
			// PanelButton
			PanelButton.BackColor = SystemColors.Control;
			PanelButton.ColumnCount = 2;
			PanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			PanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
			PanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			PanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			PanelButton.Controls.Add(PanelSeparator, 1, 0);
			PanelButton.Controls.Add(Label, 0, 0);
			PanelButton.Dock = DockStyle.Fill;
			PanelButton.Location = new Point(0, 0);
			PanelButton.Margin = new Padding(3, 2, 3, 2);
			PanelButton.Name = "PanelButton";
			PanelButton.RowCount = 1;
			PanelButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			PanelButton.Size = new Size(318, 62);
			PanelButton.TabIndex = 0;
			// PanelSeparator
			PanelSeparator.BackColor = Color.Gray;
			PanelSeparator.Dock = DockStyle.Fill;
			PanelSeparator.Location = new Point(288, 0);
			PanelSeparator.Margin = new Padding(0);
			PanelSeparator.Name = "PanelSeparator";
			PanelSeparator.Size = new Size(30, 62);
			PanelSeparator.TabIndex = 4;
			// Label
			Label.Dock = DockStyle.Fill;
			Label.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
			Label.ForeColor = Color.Gray;
			Label.Location = new Point(0, 0);
			Label.Margin = new Padding(0);
			Label.Name = "Label";
			Label.Size = new Size(288, 62);
			Label.TabIndex = 2;
			Label.Text = "label1";
			Label.TextAlign = ContentAlignment.MiddleCenter;
			Label.UseCompatibleTextRendering = true;
			Label.Click += Label_Click;
			// ToolTip
			ToolTip.AutomaticDelay = 250;
			ToolTip.ToolTipTitle = "SOME";
			// VXNavigationButton
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			Controls.Add(PanelButton);
			Margin = new Padding(3, 2, 3, 2);
			Name = "VXNavigationButton";
			Size = new Size(318, 62);
			PanelButton.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
	}
	#endregion
}
