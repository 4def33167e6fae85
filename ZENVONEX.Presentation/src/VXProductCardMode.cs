/*
 * The way products come into the gateway, shown by a VXProductCard and a VXDialogRemote. The
 * value is the index into VXProductCard's image and text lists, so the order is fixed: the four
 * start page cards first (main_card_name_1 to _4), then the modes without a card caption.
 */
namespace ZENVONEX.Presentation.View;

public enum VXProductCardMode
{
    KLF200 = 0,
    KLF300 = 1,
    KLI310 = 2,
    NoRemote = 3,
    Search = 4,
    OneWay = 5,
    Copy = 6,
}
