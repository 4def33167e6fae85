/*
 * Walks the control tree and copies each parent's BackColor to its children; Buttons keep their
 * own colour, but their children are still visited.
 */
namespace ZENVONEX.Presentation.View.Common;

public static class VXControlExtension
{
	public static void ApplyBackColor(this Control parent)
	{
		foreach (Control child in parent.Controls)
		{
			if (child is not Button) child.BackColor = parent.BackColor;
			child.ApplyBackColor();
		}
	}
}
