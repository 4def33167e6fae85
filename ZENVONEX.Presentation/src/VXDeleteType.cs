/*
 * What a VXDialogDelete asks to delete; it picks the texts the name is put into.
 */
namespace ZENVONEX.Presentation.View;

public enum VXDeleteType
{
    Scene,
    Product,
    ConnectionInput,
    ConnectionOutput,
}
