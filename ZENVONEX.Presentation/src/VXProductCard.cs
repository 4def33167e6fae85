/*
 * A clickable card control that shows one of a fixed set of pictures with a translated caption
 * drawn over it, both picked by the VXProductCardMode value given to SetMode. Clicks on the inner
 * picture and label are passed on, so the card raises one Click event.
 */
using ZENVONEX.Common;
using ZENVONEX.Presentation.Properties;
using ZENVONEX.Presentation.View.Common;

namespace ZENVONEX.Presentation.View
{
    /// <summary>
    /// Represents a product card view with an image and a label, supporting optional mode-based image and text updates.
    /// </summary>
    public partial class VXProductCard : VXUserControl
    {
        /// <summary>
        /// Indexed by mode value in parallel with _textList, so both arrays must keep the same
        /// length and order.
        /// </summary>
        private static readonly Image[] _imageList = new[]
        {
            Resources.card_image_1_1,
            Resources.card_image_1_2,
            Resources.card_image_1_3,
            Resources.card_image_1_4,
            Resources.card_image_1_5,
            Resources.card_image_1_6,
            Resources.card_image_1_6
        };

        private static readonly string[] _textList = new[]
        {
            "main_card_name_1",
            "main_card_name_2",
            "main_card_name_3",
            "main_card_name_4",
            "",
            "",
            "",
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="VXProductCard"/> class.
        /// </summary>
        public VXProductCard()
        {
            InitializeComponent();

            BackColor = Color.SkyBlue;
            Label.BackColor = Color.Transparent;
            // Making the label a child of the picture lets its transparent background show the
            // picture instead of the card's colour.
            Label.Parent = Picture;
            Label.ForeColor = Color.White;

            // Child controls take the mouse clicks themselves, so both are forwarded to raise the
            // card's own Click.
            Picture.Click += (s, e) => { OnClick(e); };
            Label.Click += (s, e) => { OnClick(e); };
        }

        /// <summary>
        /// Sets the mode of the product card, updating its image and text based on the specified mode.
        /// </summary>
        public void SetMode(VXProductCardMode mode)
        {
            // Because mode is a first-class value not a flag, you can safely cast to int and use it directly as an array index.
            Picture.Image = _imageList[(int)mode];
            // The mode value must lie within both arrays' seven entries, or the indexing throws.
            Label.Text = VXLanguage.Translate(_textList[(int)mode]);
        }
    }
}
