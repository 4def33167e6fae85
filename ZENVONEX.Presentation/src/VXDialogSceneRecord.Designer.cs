namespace ZENVONEX.Presentation.View {
    partial class VXDialogSceneRecord {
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
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.LabelStep1 = new System.Windows.Forms.Label();
            this.LabelStep2 = new System.Windows.Forms.Label();
            this.TextBoxSceneName = new System.Windows.Forms.TextBox();
            this.PanelLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelLayout
            // 
            this.PanelLayout.BackColor = System.Drawing.SystemColors.ControlLight;
            this.PanelLayout.ColumnCount = 1;
            this.PanelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.PanelLayout.Controls.Add(this.ProgressBar, 0, 0);
            this.PanelLayout.Controls.Add(this.LabelStep1, 0, 1);
            this.PanelLayout.Controls.Add(this.LabelStep2, 0, 2);
            this.PanelLayout.Controls.Add(this.TextBoxSceneName, 0, 3);
            this.PanelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelLayout.Location = new System.Drawing.Point(0, 0);
            this.PanelLayout.Margin = new System.Windows.Forms.Padding(0);
            this.PanelLayout.Name = "PanelLayout";
            this.PanelLayout.RowCount = 4;
            this.PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.PanelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.PanelLayout.Size = new System.Drawing.Size(525, 200);
            this.PanelLayout.TabIndex = 0;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgressBar.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.ProgressBar.Location = new System.Drawing.Point(16, 15);
            this.ProgressBar.Margin = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(493, 23);
            this.ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ProgressBar.TabIndex = 0;
            this.ProgressBar.Value = 50;
            // 
            // LabelStep1
            // 
            this.LabelStep1.AutoSize = true;
            this.LabelStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelStep1.Location = new System.Drawing.Point(3, 53);
            this.LabelStep1.Name = "LabelStep1";
            this.LabelStep1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.LabelStep1.Size = new System.Drawing.Size(519, 54);
            this.LabelStep1.TabIndex = 1;
            this.LabelStep1.Text = "label1";
            this.LabelStep1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelStep2
            // 
            this.LabelStep2.AutoSize = true;
            this.LabelStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelStep2.Location = new System.Drawing.Point(3, 107);
            this.LabelStep2.Name = "LabelStep2";
            this.LabelStep2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.LabelStep2.Size = new System.Drawing.Size(519, 54);
            this.LabelStep2.TabIndex = 2;
            this.LabelStep2.Text = "label2";
            this.LabelStep2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxSceneName
            // 
            this.TextBoxSceneName.Location = new System.Drawing.Point(16, 164);
            this.TextBoxSceneName.Margin = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.TextBoxSceneName.Name = "TextBoxSceneName";
            this.TextBoxSceneName.Size = new System.Drawing.Size(243, 23);
            this.TextBoxSceneName.TabIndex = 3;
            this.TextBoxSceneName.TextChanged += new System.EventHandler(this.TextBoxSceneName_TextChanged);
            // 
            // VXDialogSceneRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.PanelLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VXDialogSceneRecord";
            this.Size = new System.Drawing.Size(525, 200);
            this.PanelLayout.ResumeLayout(false);
            this.PanelLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel PanelLayout;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Label LabelStep2;
        private System.Windows.Forms.Label LabelStep1;
        public System.Windows.Forms.TextBox TextBoxSceneName;
    }
}
