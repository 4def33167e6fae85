namespace ZENVONEX.Presentation.View
{
    partial class VXPageStart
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
            PanelMain = new System.Windows.Forms.TableLayoutPanel();
            Caption = new System.Windows.Forms.Label();
            PanelCards = new System.Windows.Forms.TableLayoutPanel();
            Card4 = new VXProductCard();
            Card3 = new VXProductCard();
            Card2 = new VXProductCard();
            Card1 = new VXProductCard();
            PanelMain.SuspendLayout();
            PanelCards.SuspendLayout();
            SuspendLayout();
            // 
            // PanelMain
            // 
            PanelMain.ColumnCount = 1;
            PanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            PanelMain.Controls.Add(Caption, 0, 1);
            PanelMain.Controls.Add(PanelCards, 0, 2);
            PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelMain.Location = new System.Drawing.Point(0, 0);
            PanelMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            PanelMain.Name = "PanelMain";
            PanelMain.RowCount = 4;
            PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            PanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            PanelMain.Size = new System.Drawing.Size(1050, 630);
            PanelMain.TabIndex = 0;
            // 
            // Caption
            // 
            Caption.AutoSize = true;
            Caption.Dock = System.Windows.Forms.DockStyle.Fill;
            Caption.Font = new System.Drawing.Font("Segoe UI", 16F);
            Caption.Location = new System.Drawing.Point(3, 63);
            Caption.Name = "Caption";
            Caption.Size = new System.Drawing.Size(1044, 126);
            Caption.TabIndex = 2;
            Caption.Text = "label2";
            Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelCards
            // 
            PanelCards.ColumnCount = 4;
            PanelCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            PanelCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            PanelCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            PanelCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            PanelCards.Controls.Add(Card4, 3, 0);
            PanelCards.Controls.Add(Card3, 2, 0);
            PanelCards.Controls.Add(Card2, 1, 0);
            PanelCards.Controls.Add(Card1, 0, 0);
            PanelCards.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelCards.Location = new System.Drawing.Point(3, 192);
            PanelCards.Name = "PanelCards";
            PanelCards.RowCount = 1;
            PanelCards.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            PanelCards.Size = new System.Drawing.Size(1044, 309);
            PanelCards.TabIndex = 3;
            // 
            // Card4
            // 
            Card4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            Card4.BackColor = System.Drawing.Color.SkyBlue;
            Card4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Card4.Location = new System.Drawing.Point(813, 3);
            Card4.Name = "Card4";
            Card4.Radius = 0;
            Card4.Size = new System.Drawing.Size(200, 150);
            Card4.TabIndex = 7;
            Card4.Click += Card4_Click;
            // 
            // Card3
            // 
            Card3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            Card3.BackColor = System.Drawing.Color.SkyBlue;
            Card3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Card3.Location = new System.Drawing.Point(552, 3);
            Card3.Name = "Card3";
            Card3.Radius = 0;
            Card3.Size = new System.Drawing.Size(200, 150);
            Card3.TabIndex = 6;
            Card3.Click += Card3_Click;
            // 
            // Card2
            // 
            Card2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            Card2.BackColor = System.Drawing.Color.SkyBlue;
            Card2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Card2.Location = new System.Drawing.Point(291, 3);
            Card2.Name = "Card2";
            Card2.Radius = 0;
            Card2.Size = new System.Drawing.Size(200, 150);
            Card2.TabIndex = 5;
            Card2.Click += Card2_Click;
            // 
            // Card1
            // 
            Card1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            Card1.BackColor = System.Drawing.Color.SkyBlue;
            Card1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Card1.Location = new System.Drawing.Point(30, 3);
            Card1.Name = "Card1";
            Card1.Radius = 0;
            Card1.Size = new System.Drawing.Size(200, 150);
            Card1.TabIndex = 4;
            Card1.Click += Card1_Click;
            // 
            // VXPageStart
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(PanelMain);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            Name = "VXPageStart";
            Size = new System.Drawing.Size(1050, 630);
            PanelMain.ResumeLayout(false);
            PanelMain.PerformLayout();
            PanelCards.ResumeLayout(false);
            ResumeLayout(false);
        }

        public System.Windows.Forms.TableLayoutPanel PanelMain;
        public System.Windows.Forms.Label Caption;
        private System.Windows.Forms.TableLayoutPanel PanelCards;
        private VXProductCard Card1;
        private VXProductCard Card4;
        private VXProductCard Card3;
        private VXProductCard Card2;
    }
}
