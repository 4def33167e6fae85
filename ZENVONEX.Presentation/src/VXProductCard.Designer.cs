namespace ZENVONEX.Presentation.View
{
    partial class VXProductCard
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
            Label = new Label();
            Picture = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)Picture).BeginInit();
            SuspendLayout();
            // 
            // Label
            // 
            Label.BackColor = Color.Transparent;
            Label.Dock = DockStyle.Bottom;
            Label.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label.ForeColor = Color.Black;
            Label.Location = new Point(0, 264);
            Label.Name = "Label";
            Label.Size = new Size(376, 59);
            Label.TabIndex = 0;
            Label.Text = "label1";
            Label.TextAlign = ContentAlignment.BottomCenter;
            // 
            // Picture
            // 
            Picture.Dock = DockStyle.Fill;
            Picture.Location = new Point(0, 0);
            Picture.Name = "Picture";
            Picture.Size = new Size(376, 323);
            Picture.SizeMode = PictureBoxSizeMode.StretchImage;
            Picture.TabIndex = 1;
            Picture.TabStop = false;
            // 
            // VXProductCard
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.Control;
            Controls.Add(Label);
            Controls.Add(Picture);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "VXProductCard";
            Size = new Size(376, 323);
            ((System.ComponentModel.ISupportInitialize)Picture).EndInit();
            ResumeLayout(false);
        }

        public Label Label;
        public PictureBox Picture;
    }
}
