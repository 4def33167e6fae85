namespace ZENVONEX.Presentation.View
{
    partial class VXPageProduct
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VXPageProduct));
            PanelMain = new TableLayoutPanel();
            PanelButton = new TableLayoutPanel();
            ButtonProductCopy = new Button();
            ButtonProductSearch = new Button();
            PanelList = new TableLayoutPanel();
            PanelFilter = new Panel();
            PanelFilterList = new TableLayoutPanel();
            LabelCaption = new Label();
            LabelGroupFilter = new Label();
            PanelHeader = new TableLayoutPanel();
            LabelDelete = new Label();
            LabelRegister = new Label();
            LabelIdentify = new Label();
            LabelGroup = new Label();
            LabelName = new Label();
            PanelProductScroll = new Panel();
            PanelProductList = new TableLayoutPanel();
            PanelTopList = new TableLayoutPanel();
            PanelSearch = new TableLayoutPanel();
            ButtonClearSearch = new PictureBox();
            InputSearch = new global::ZENVONEX.Presentation.View.Common.VXTextInput();
            PanelMain.SuspendLayout();
            PanelButton.SuspendLayout();
            PanelList.SuspendLayout();
            PanelFilter.SuspendLayout();
            PanelHeader.SuspendLayout();
            PanelProductScroll.SuspendLayout();
            PanelTopList.SuspendLayout();
            PanelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ButtonClearSearch).BeginInit();
            SuspendLayout();
            // 
            // PanelMain
            // 
            PanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelMain.ColumnCount = 1;
            PanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            PanelMain.Controls.Add(PanelButton, 0, 0);
            PanelMain.Controls.Add(PanelList, 0, 1);
            PanelMain.Dock = DockStyle.Fill;
            PanelMain.Location = new Point(0, 0);
            PanelMain.Name = "PanelMain";
            PanelMain.RowCount = 2;
            PanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            PanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelMain.Size = new Size(1050, 629);
            PanelMain.TabIndex = 0;
            // 
            // PanelButton
            // 
            PanelButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelButton.ColumnCount = 3;
            PanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 208F));
            PanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 208F));
            PanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            PanelButton.Controls.Add(ButtonProductCopy, 1, 0);
            PanelButton.Controls.Add(ButtonProductSearch, 0, 0);
            PanelButton.Dock = DockStyle.Fill;
            PanelButton.Location = new Point(3, 3);
            PanelButton.Name = "PanelButton";
            PanelButton.RowCount = 1;
            PanelButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelButton.Size = new Size(1044, 44);
            PanelButton.TabIndex = 1;
            // 
            // ButtonProductCopy
            // 
            ButtonProductCopy.AutoSize = true;
            ButtonProductCopy.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ButtonProductCopy.BackColor = Color.SkyBlue;
            ButtonProductCopy.Dock = DockStyle.Fill;
            ButtonProductCopy.FlatAppearance.BorderSize = 0;
            ButtonProductCopy.FlatStyle = FlatStyle.Flat;
            ButtonProductCopy.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            ButtonProductCopy.ForeColor = SystemColors.HighlightText;
            ButtonProductCopy.Location = new Point(218, 10);
            ButtonProductCopy.Margin = new Padding(10);
            ButtonProductCopy.Name = "ButtonProductCopy";
            ButtonProductCopy.Size = new Size(188, 24);
            ButtonProductCopy.TabIndex = 6;
            ButtonProductCopy.Text = "Button";
            ButtonProductCopy.UseVisualStyleBackColor = false;
            ButtonProductCopy.Click += ButtonProductCopy_Click;
            // 
            // ButtonProductSearch
            // 
            ButtonProductSearch.AutoSize = true;
            ButtonProductSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ButtonProductSearch.BackColor = Color.SkyBlue;
            ButtonProductSearch.Dock = DockStyle.Fill;
            ButtonProductSearch.FlatAppearance.BorderSize = 0;
            ButtonProductSearch.FlatStyle = FlatStyle.Flat;
            ButtonProductSearch.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            ButtonProductSearch.ForeColor = SystemColors.HighlightText;
            ButtonProductSearch.Location = new Point(10, 10);
            ButtonProductSearch.Margin = new Padding(10);
            ButtonProductSearch.Name = "ButtonProductSearch";
            ButtonProductSearch.Size = new Size(188, 24);
            ButtonProductSearch.TabIndex = 5;
            ButtonProductSearch.Text = "Button";
            ButtonProductSearch.UseVisualStyleBackColor = false;
            ButtonProductSearch.Click += ButtonProductSearch_Click;
            // 
            // PanelList
            // 
            PanelList.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelList.ColumnCount = 2;
            PanelList.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 208F));
            PanelList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            PanelList.Controls.Add(PanelFilter, 0, 2);
            PanelList.Controls.Add(LabelCaption, 0, 0);
            PanelList.Controls.Add(LabelGroupFilter, 0, 1);
            PanelList.Controls.Add(PanelHeader, 1, 1);
            PanelList.Controls.Add(PanelProductScroll, 1, 2);
            PanelList.Controls.Add(PanelTopList, 1, 0);
            PanelList.Dock = DockStyle.Fill;
            PanelList.Location = new Point(1, 50);
            PanelList.Margin = new Padding(1, 0, 1, 3);
            PanelList.Name = "PanelList";
            PanelList.RowCount = 3;
            PanelList.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            PanelList.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            PanelList.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelList.Size = new Size(1048, 576);
            PanelList.TabIndex = 2;
            // 
            // PanelFilter
            // 
            PanelFilter.AutoScroll = true;
            PanelFilter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelFilter.Controls.Add(PanelFilterList);
            PanelFilter.Dock = DockStyle.Fill;
            PanelFilter.Location = new Point(3, 85);
            PanelFilter.Name = "PanelFilter";
            PanelFilter.Size = new Size(202, 488);
            PanelFilter.TabIndex = 5;
            // 
            // PanelFilterList
            // 
            PanelFilterList.AutoSize = true;
            PanelFilterList.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelFilterList.ColumnCount = 1;
            PanelFilterList.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
            PanelFilterList.Dock = DockStyle.Top;
            PanelFilterList.Location = new Point(0, 0);
            PanelFilterList.Name = "PanelFilterList";
            PanelFilterList.RowCount = 1;
            PanelFilterList.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelFilterList.Size = new Size(202, 0);
            PanelFilterList.TabIndex = 0;
            // 
            // LabelCaption
            // 
            LabelCaption.AutoSize = true;
            LabelCaption.Dock = DockStyle.Fill;
            LabelCaption.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point);
            LabelCaption.Location = new Point(8, 0);
            LabelCaption.Margin = new Padding(8, 0, 0, 0);
            LabelCaption.Name = "LabelCaption";
            LabelCaption.Size = new Size(200, 50);
            LabelCaption.TabIndex = 0;
            LabelCaption.Text = "label1";
            LabelCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelGroupFilter
            // 
            LabelGroupFilter.AutoSize = true;
            LabelGroupFilter.Dock = DockStyle.Fill;
            LabelGroupFilter.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            LabelGroupFilter.Location = new Point(3, 50);
            LabelGroupFilter.Name = "LabelGroupFilter";
            LabelGroupFilter.Size = new Size(202, 32);
            LabelGroupFilter.TabIndex = 2;
            LabelGroupFilter.Text = "label2";
            LabelGroupFilter.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PanelHeader
            // 
            PanelHeader.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelHeader.ColumnCount = 5;
            PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 360F));
            PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            PanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            PanelHeader.Controls.Add(LabelDelete, 4, 0);
            PanelHeader.Controls.Add(LabelRegister, 3, 0);
            PanelHeader.Controls.Add(LabelIdentify, 2, 0);
            PanelHeader.Controls.Add(LabelGroup, 1, 0);
            PanelHeader.Controls.Add(LabelName, 0, 0);
            PanelHeader.Dock = DockStyle.Fill;
            PanelHeader.Location = new Point(208, 50);
            PanelHeader.Margin = new Padding(0);
            PanelHeader.Name = "PanelHeader";
            PanelHeader.RowCount = 1;
            PanelHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelHeader.Size = new Size(840, 32);
            PanelHeader.TabIndex = 3;
            // 
            // LabelDelete
            // 
            LabelDelete.AutoSize = true;
            LabelDelete.Dock = DockStyle.Fill;
            LabelDelete.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            LabelDelete.Location = new Point(743, 0);
            LabelDelete.Name = "LabelDelete";
            LabelDelete.Size = new Size(94, 32);
            LabelDelete.TabIndex = 4;
            LabelDelete.Text = "label6";
            LabelDelete.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelRegister
            // 
            LabelRegister.AutoSize = true;
            LabelRegister.Dock = DockStyle.Fill;
            LabelRegister.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            LabelRegister.Location = new Point(643, 0);
            LabelRegister.Name = "LabelRegister";
            LabelRegister.Size = new Size(94, 32);
            LabelRegister.TabIndex = 3;
            LabelRegister.Text = "label6";
            LabelRegister.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelIdentify
            // 
            LabelIdentify.AutoSize = true;
            LabelIdentify.Dock = DockStyle.Fill;
            LabelIdentify.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            LabelIdentify.Location = new Point(543, 0);
            LabelIdentify.Name = "LabelIdentify";
            LabelIdentify.Size = new Size(94, 32);
            LabelIdentify.TabIndex = 2;
            LabelIdentify.Text = "label5";
            LabelIdentify.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelGroup
            // 
            LabelGroup.AutoSize = true;
            LabelGroup.Dock = DockStyle.Fill;
            LabelGroup.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            LabelGroup.Location = new Point(363, 0);
            LabelGroup.Name = "LabelGroup";
            LabelGroup.Size = new Size(174, 32);
            LabelGroup.TabIndex = 1;
            LabelGroup.Text = "label4";
            LabelGroup.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelName
            // 
            LabelName.AutoSize = true;
            LabelName.Dock = DockStyle.Fill;
            LabelName.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            LabelName.Location = new Point(3, 0);
            LabelName.Name = "LabelName";
            LabelName.Size = new Size(354, 32);
            LabelName.TabIndex = 0;
            LabelName.Text = "label3";
            LabelName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PanelProductScroll
            // 
            PanelProductScroll.AutoScroll = true;
            PanelProductScroll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelProductScroll.Controls.Add(PanelProductList);
            PanelProductScroll.Dock = DockStyle.Fill;
            PanelProductScroll.Location = new Point(208, 82);
            PanelProductScroll.Margin = new Padding(0);
            PanelProductScroll.Name = "PanelProductScroll";
            PanelProductScroll.Size = new Size(840, 494);
            PanelProductScroll.TabIndex = 4;
            // 
            // PanelProductList
            // 
            PanelProductList.AutoSize = true;
            PanelProductList.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelProductList.ColumnCount = 1;
            PanelProductList.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
            PanelProductList.Dock = DockStyle.Top;
            PanelProductList.Location = new Point(0, 0);
            PanelProductList.Margin = new Padding(0);
            PanelProductList.MinimumSize = new Size(0, 28);
            PanelProductList.Name = "PanelProductList";
            PanelProductList.RowCount = 1;
            PanelProductList.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelProductList.Size = new Size(840, 28);
            PanelProductList.TabIndex = 0;
            // 
            // PanelTopList
            // 
            PanelTopList.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelTopList.ColumnCount = 2;
            PanelTopList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            PanelTopList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            PanelTopList.Controls.Add(PanelSearch, 1, 0);
            PanelTopList.Dock = DockStyle.Fill;
            PanelTopList.Location = new Point(219, 9);
            PanelTopList.Margin = new Padding(11, 9, 8, 9);
            PanelTopList.Name = "PanelTopList";
            PanelTopList.RowCount = 1;
            PanelTopList.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelTopList.Size = new Size(821, 32);
            PanelTopList.TabIndex = 6;
            // 
            // PanelSearch
            // 
            PanelSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            PanelSearch.BackColor = SystemColors.ControlLightLight;
            PanelSearch.ColumnCount = 2;
            PanelSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
            PanelSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            PanelSearch.Controls.Add(ButtonClearSearch, 1, 0);
            PanelSearch.Controls.Add(InputSearch, 0, 0);
            PanelSearch.Dock = DockStyle.Fill;
            PanelSearch.Location = new Point(577, 3);
            PanelSearch.Name = "PanelSearch";
            PanelSearch.RowCount = 1;
            PanelSearch.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            PanelSearch.Size = new Size(241, 26);
            PanelSearch.TabIndex = 0;
            PanelSearch.Click += InputSearch_Click;
            // 
            // ButtonClearSearch
            // 
            ButtonClearSearch.Anchor = AnchorStyles.None;
            ButtonClearSearch.Image = (Image)resources.GetObject("ButtonClearSearch.Image");
            ButtonClearSearch.Location = new Point(205, 2);
            ButtonClearSearch.Margin = new Padding(0);
            ButtonClearSearch.Name = "ButtonClearSearch";
            ButtonClearSearch.Size = new Size(22, 22);
            ButtonClearSearch.SizeMode = PictureBoxSizeMode.StretchImage;
            ButtonClearSearch.TabIndex = 27;
            ButtonClearSearch.TabStop = false;
            ButtonClearSearch.Click += ButtonClearSearch_Click;
            // 
            // InputSearch
            // 
            InputSearch.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            InputSearch.BackColor = SystemColors.Window;
            InputSearch.BorderStyle = BorderStyle.None;
            InputSearch.Location = new Point(3, 5);
            InputSearch.Name = "InputSearch";
            InputSearch.ReadOnly = true;
            InputSearch.Size = new Size(186, 16);
            InputSearch.TabIndex = 0;
            InputSearch.Click += InputSearch_Click;
            // 
            // VXPageProduct
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(PanelMain);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            Name = "VXPageProduct";
            Size = new Size(1050, 629);
            PanelMain.ResumeLayout(false);
            PanelButton.ResumeLayout(false);
            PanelButton.PerformLayout();
            PanelList.ResumeLayout(false);
            PanelList.PerformLayout();
            PanelFilter.ResumeLayout(false);
            PanelFilter.PerformLayout();
            PanelHeader.ResumeLayout(false);
            PanelHeader.PerformLayout();
            PanelProductScroll.ResumeLayout(false);
            PanelProductScroll.PerformLayout();
            PanelTopList.ResumeLayout(false);
            PanelSearch.ResumeLayout(false);
            PanelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ButtonClearSearch).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private TableLayoutPanel PanelMain;
        private TableLayoutPanel PanelButton;
        private TableLayoutPanel PanelList;
        private Label LabelCaption;
        private Label LabelGroupFilter;
        private TableLayoutPanel PanelHeader;
        private Label LabelName;
        private Label LabelRegister;
        private Label LabelIdentify;
        private Label LabelGroup;
        private Panel PanelProductScroll;
        private TableLayoutPanel PanelProductList;
        private Panel PanelFilter;
        private TableLayoutPanel PanelFilterList;
        private TableLayoutPanel PanelTopList;
        private TableLayoutPanel PanelSearch;
        private Common.VXTextInput InputSearch;
        public PictureBox ButtonClearSearch;
        public Button ButtonProductSearch;
        public Button ButtonProductCopy;
        private Label LabelDelete;
    }
}
