/*
 * The program's images. The art is missing: each image is a blank (transparent) placeholder of
 * the size the controls show it at. Like generated resources, each read gives a new Bitmap.
 */
namespace ZENVONEX.Presentation.Properties;

internal static class Resources
{
    private static Bitmap Blank(int width, int height)
    {
        return new Bitmap(width, height);
    }

    internal static Bitmap box_open1 => Blank(22, 22);
    internal static Bitmap card_image_1_1 => Blank(376, 323);
    internal static Bitmap card_image_1_2 => Blank(376, 323);
    internal static Bitmap card_image_1_3 => Blank(376, 323);
    internal static Bitmap card_image_1_4 => Blank(376, 323);
    internal static Bitmap card_image_1_5 => Blank(376, 323);
    internal static Bitmap card_image_1_6 => Blank(376, 323);
    internal static Bitmap check_off => Blank(35, 22);
    internal static Bitmap check_on => Blank(35, 22);
    internal static Bitmap circle => Blank(22, 22);
    internal static Bitmap circle_fill_blue => Blank(22, 22);
    internal static Bitmap expand_blue => Blank(22, 22);
    internal static Bitmap expand_red => Blank(22, 22);
}
