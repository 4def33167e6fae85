namespace ZENVONEX.Presentation.View.Pages
{
    partial class VXMainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            NavigationBar = new VXNavigationBar();
            LayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // LayoutPanel
            // 
            LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            LayoutPanel.ColumnCount = 1;
            LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            LayoutPanel.Controls.Add(NavigationBar, 0, 0);
            LayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            LayoutPanel.Location = new System.Drawing.Point(0, 0);
            LayoutPanel.MaximumSize = new System.Drawing.Size(1050, 690);
            LayoutPanel.MinimumSize = new System.Drawing.Size(1050, 690);
            LayoutPanel.Name = "LayoutPanel";
            LayoutPanel.RowCount = 2;
            LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            LayoutPanel.Size = new System.Drawing.Size(1050, 690);
            LayoutPanel.TabIndex = 1;
            // 
            // NavigationBar
            // 
            NavigationBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            NavigationBar.BackColor = System.Drawing.SystemColors.Control;
            NavigationBar.Dock = System.Windows.Forms.DockStyle.Fill;
            NavigationBar.Location = new System.Drawing.Point(3, 2);
            NavigationBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            NavigationBar.Name = "NavigationBar";
            NavigationBar.Size = new System.Drawing.Size(1044, 56);
            NavigationBar.TabIndex = 0;
            // 
            // VXMainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            BackColor = System.Drawing.SystemColors.Window;
            ClientSize = new System.Drawing.Size(1051, 767);
            Controls.Add(LayoutPanel);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = "VXMainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "SYTEMEX ZENVONEX";
            LayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        public System.Windows.Forms.TableLayoutPanel LayoutPanel;
        public VXNavigationBar NavigationBar;
    }
}
