/*
 * The busy overlay: a borderless, half-transparent form laid over the main window, with a busy bar
 * and a line of text. The designer part holds the controls, the constructor, ShowText and
 * ShowCode.
 */
namespace ZENVONEX.Presentation.View
{
    public partial class VXDialogOverlay : Form
    {
    }
}
