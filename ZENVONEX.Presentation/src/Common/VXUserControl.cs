/*
 * Base of the card and navigation controls: a UserControl with the Radius that their designers
 * set (always 0, so the controls stay plain rectangles).
 */
namespace ZENVONEX.Presentation.View.Common;

public class VXUserControl : UserControl
{
	public int Radius { get; set; }
}
