/*
 * Builds the header bar from a fixed 170-pixel logo column and a six-column button row, with back
 * in a narrow first column. Every click on the logo or a button goes to the single handler set by
 * SetHandler, with the clicked control passed as the argument. SelectButton recolors the captions
 * to mark the current section.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENVONEX.Presentation.View.Common;
namespace ZENVONEX.Presentation.View
{
	#region Class VXNavigationBar
	public class VXNavigationBar : UserControl
	{
		public VXNavigationBar()
		{
			InitializeComponent();
		}

		public void SetHandler(Action<object> handler)
		{
			_handler = handler;
		}

		/// <summary>
		/// Resets all six captions to ControlText, then colors the matching button red. Only
		/// products, programs, connections and setup can turn red, so ButtonBack, ButtonLanguage or
		/// null leave every caption plain. Until the first call, captions keep the button's
		/// designer gray.
		/// </summary>
		public void SelectButton(VXNavigationButton button)
		{
			ButtonBack.Label.ForeColor = SystemColors.ControlText;
			ButtonProducts.Label.ForeColor = SystemColors.ControlText;
			ButtonScenes.Label.ForeColor = SystemColors.ControlText;
			ButtonConnections.Label.ForeColor = SystemColors.ControlText;
			ButtonSetup.Label.ForeColor = SystemColors.ControlText;
			ButtonLanguage.Label.ForeColor = SystemColors.ControlText;
			if (button == ButtonProducts)
			{
				ButtonProducts.Label.ForeColor = Color.Red;
			}
			if (button == ButtonScenes)
			{
				ButtonScenes.Label.ForeColor = Color.Red;
			}
			if (button == ButtonConnections)
			{
				ButtonConnections.Label.ForeColor = Color.Red;
			}
			if (button == ButtonSetup)
			{
				ButtonSetup.Label.ForeColor = Color.Red;
            }
        }
		#region Event procedures
		private void Logo_Click(object sender, EventArgs e)
		{
			_handler?.Invoke(sender);
		}

		private void ButtonNavigation_Click(object sender, EventArgs e)
		{
			_handler?.Invoke(sender);
		}
        #endregion
        /// <summary>
        /// This is null until SetHandler runs, so the ?. calls drop any click before then.
        /// </summary>
        private Action<object> _handler;

		#region Designer
		private IContainer components;
		private TableLayoutPanel PanelNavigation;
		private PictureBox Logo;
		private TableLayoutPanel PanelHeader;
		public VXNavigationButton ButtonProducts;
		public VXNavigationButton ButtonScenes;
		public VXNavigationButton ButtonConnections;
		public VXNavigationButton ButtonSetup;
		public VXNavigationButton ButtonLanguage;
		public VXNavigationButton ButtonBack;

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(VXNavigationBar));
			PanelNavigation = new TableLayoutPanel();
			Logo = new PictureBox();
			PanelHeader = new TableLayoutPanel();
			ButtonProducts = new VXNavigationButton();
			ButtonScenes = new VXNavigationButton();
			ButtonConnections = new VXNavigationButton();
			ButtonSetup = new VXNavigationButton();
			ButtonLanguage = new VXNavigationButton();
			ButtonBack = new VXNavigationButton();
			PanelNavigation.SuspendLayout();
			((ISupportInitialize)Logo).BeginInit();
			PanelHeader.SuspendLayout();
			SuspendLayout();
			// PanelNavigation
			PanelNavigation.ColumnCount = 2;
			PanelNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
			PanelNavigation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			PanelNavigation.Controls.Add(Logo, 0, 0);
			PanelNavigation.Controls.Add(PanelHeader, 1, 0);
			PanelNavigation.Dock = DockStyle.Fill;
			PanelNavigation.Location = new Point(0, 0);
			PanelNavigation.Margin = new Padding(3, 2, 3, 2);
			PanelNavigation.Name = "PanelNavigation";
			PanelNavigation.RowCount = 1;
			PanelNavigation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			PanelNavigation.Size = new Size(1256, 99);
			PanelNavigation.TabIndex = 0;
			// Logo
			Logo.Dock = DockStyle.Fill;
			Logo.Image = (Image)resources.GetObject("Logo.Image");
			Logo.Location = new Point(3, 2);
			Logo.Margin = new Padding(3, 2, 3, 2);
			Logo.Name = "Logo";
			Logo.Size = new Size(164, 95);
			Logo.SizeMode = PictureBoxSizeMode.StretchImage;
			Logo.TabIndex = 0;
			Logo.TabStop = false;
			Logo.Click += Logo_Click;
			// PanelHeader
			PanelHeader.ColumnCount = 6;
			PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
			PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
			PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
			PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
			PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
			PanelHeader.Controls.Add(ButtonProducts, 1, 0);
			PanelHeader.Controls.Add(ButtonScenes, 2, 0);
			PanelHeader.Controls.Add(ButtonConnections, 3, 0);
			PanelHeader.Controls.Add(ButtonSetup, 4, 0);
			PanelHeader.Controls.Add(ButtonLanguage, 5, 0);
			PanelHeader.Controls.Add(ButtonBack, 0, 0);
			PanelHeader.Dock = DockStyle.Fill;
			PanelHeader.Location = new Point(173, 2);
			PanelHeader.Margin = new Padding(3, 2, 3, 2);
			PanelHeader.Name = "PanelHeader";
			PanelHeader.RowCount = 1;
			PanelHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			PanelHeader.Size = new Size(1080, 95);
			PanelHeader.TabIndex = 0;
			// ButtonProducts
			ButtonProducts.Caption = "products";
			ButtonProducts.Dock = DockStyle.Fill;
			ButtonProducts.Location = new Point(111, 2);
			ButtonProducts.Margin = new Padding(3, 2, 3, 2);
			ButtonProducts.Name = "ButtonProducts";
			ButtonProducts.Radius = 0;
			ButtonProducts.Separator = true;
			ButtonProducts.Size = new Size(188, 91);
			ButtonProducts.TabIndex = 0;
			ButtonProducts.Click += ButtonNavigation_Click;
			// ButtonScenes
			ButtonScenes.Caption = "programs";
			ButtonScenes.Dock = DockStyle.Fill;
			ButtonScenes.Location = new Point(305, 2);
			ButtonScenes.Margin = new Padding(3, 2, 3, 2);
			ButtonScenes.Name = "ButtonScenes";
			ButtonScenes.Radius = 0;
			ButtonScenes.Separator = true;
			ButtonScenes.Size = new Size(188, 91);
			ButtonScenes.TabIndex = 1;
			ButtonScenes.Click += ButtonNavigation_Click;
			// ButtonConnections
			ButtonConnections.Caption = "connections";
			ButtonConnections.Dock = DockStyle.Fill;
			ButtonConnections.Location = new Point(499, 2);
			ButtonConnections.Margin = new Padding(3, 2, 3, 2);
			ButtonConnections.Name = "ButtonConnections";
			ButtonConnections.Radius = 0;
			ButtonConnections.Separator = true;
			ButtonConnections.Size = new Size(188, 91);
			ButtonConnections.TabIndex = 2;
			ButtonConnections.Click += ButtonNavigation_Click;
			// ButtonSetup
			ButtonSetup.Caption = "setup";
			ButtonSetup.Dock = DockStyle.Fill;
			ButtonSetup.Location = new Point(693, 2);
			ButtonSetup.Margin = new Padding(3, 2, 3, 2);
			ButtonSetup.Name = "ButtonSetup";
			ButtonSetup.Radius = 0;
			ButtonSetup.Separator = true;
			ButtonSetup.Size = new Size(188, 91);
			ButtonSetup.TabIndex = 3;
			ButtonSetup.Click += ButtonNavigation_Click;
			// ButtonLanguage
			ButtonLanguage.Caption = "language";
			ButtonLanguage.Dock = DockStyle.Fill;
			ButtonLanguage.Location = new Point(887, 2);
			ButtonLanguage.Margin = new Padding(3, 2, 3, 2);
			ButtonLanguage.Name = "ButtonLanguage";
			ButtonLanguage.Radius = 0;
			ButtonLanguage.Separator = true;
			ButtonLanguage.Size = new Size(190, 91);
			ButtonLanguage.TabIndex = 4;
			ButtonLanguage.Click += ButtonNavigation_Click;
			// ButtonBack
			ButtonBack.Caption = "back";
			ButtonBack.Dock = DockStyle.Fill;
			ButtonBack.Location = new Point(3, 2);
			ButtonBack.Margin = new Padding(3, 2, 3, 2);
			ButtonBack.Name = "ButtonBack";
			ButtonBack.Radius = 0;
			ButtonBack.Separator = true;
			ButtonBack.Size = new Size(102, 91);
			ButtonBack.TabIndex = 5;
			ButtonBack.Click += ButtonNavigation_Click;
			// VXNavigationBar
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = SystemColors.Control;
			Controls.Add(PanelNavigation);
			Margin = new Padding(3, 2, 3, 2);
			Name = "VXNavigationBar";
			Size = new Size(1256, 99);
			PanelNavigation.ResumeLayout(false);
			((ISupportInitialize)Logo).EndInit();
			PanelHeader.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion
    }
    #endregion
}
