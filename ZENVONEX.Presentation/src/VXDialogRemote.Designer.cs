namespace ZENVONEX.Presentation.View {
    partial class VXDialogRemote {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.PanelLayout = new System.Windows.Forms.TableLayoutPanel();
            this.Card = new ZENVONEX.Presentation.View.VXProductCard();
            this.Header = new System.Windows.Forms.Label();
            this.LabelText = new System.Windows.Forms.Label();
            this.PanelLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelLayout
            // 
            this.PanelLayout.BackColor = System.Drawing.SystemColors.ControlLight;
            this.PanelLayout.ColumnCount = 1;
            this.PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.PanelLayout.Controls.Add(this.Card, 0, 1);
            this.PanelLayout.Controls.Add(this.Header, 0, 0);
            this.PanelLayout.Controls.Add(this.LabelText, 0, 2);
            this.PanelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelLayout.Location = new System.Drawing.Point(0, 0);
            this.PanelLayout.Margin = new System.Windows.Forms.Padding(0);
            this.PanelLayout.Name = "PanelLayout";
            this.PanelLayout.RowCount = 3;
            this.PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.PanelLayout.Size = new System.Drawing.Size(525, 450);
            this.PanelLayout.TabIndex = 1;
            // 
            // Card
            // 
            this.Card.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Card.BackColor = System.Drawing.Color.SkyBlue;
            this.Card.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Card.Location = new System.Drawing.Point(162, 60);
            this.Card.Name = "Card";
            this.Card.Radius = 0;
            this.Card.Size = new System.Drawing.Size(200, 150);
            this.Card.TabIndex = 5;
            // 
            // Header
            // 
            this.Header.AutoSize = true;
            this.Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Header.Location = new System.Drawing.Point(3, 0);
            this.Header.Name = "Header";
            this.Header.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.Header.Size = new System.Drawing.Size(519, 45);
            this.Header.TabIndex = 1;
            this.Header.Text = "TEXT";
            this.Header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelText
            // 
            this.LabelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelText.Location = new System.Drawing.Point(16, 241);
            this.LabelText.Margin = new System.Windows.Forms.Padding(16);
            this.LabelText.Name = "LabelText";
            this.LabelText.Size = new System.Drawing.Size(493, 193);
            this.LabelText.TabIndex = 3;
            this.LabelText.Text = "label1";
            // 
            // VXDialogRemote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.PanelLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VXDialogRemote";
            this.Size = new System.Drawing.Size(525, 450);
            this.PanelLayout.ResumeLayout(false);
            this.PanelLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel PanelLayout;
        public System.Windows.Forms.Label Header;
        public System.Windows.Forms.Label LabelText;
        private VXProductCard Card;
    }
}
