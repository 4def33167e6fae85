/*
 * Base of the card and navigation controls: a UserControl whose corners are rounded by Radius
 * pixels. A radius of 0 keeps the plain rectangle.
 */
using System.Drawing.Drawing2D;

namespace ZENVONEX.Presentation.View.Common;

public class VXUserControl : UserControl
{
	private int _radius = 0;
	public int Radius { get => _radius; set { _radius = value; UpdateRegion(); } }

	protected override void OnSizeChanged(EventArgs e)
	{
		base.OnSizeChanged(e);
		UpdateRegion();
	}

	private void UpdateRegion()
	{
		if (_radius <= 0 || Width <= 0 || Height <= 0)
		{
			Region = null;
			return;
		}
		int d = Math.Min(2 * _radius, Math.Min(Width, Height));
		using GraphicsPath path = new GraphicsPath();
		path.AddArc(0, 0, d, d, 180, 90);
		path.AddArc(Width - d, 0, d, d, 270, 90);
		path.AddArc(Width - d, Height - d, d, d, 0, 90);
		path.AddArc(0, Height - d, d, d, 90, 90);
		path.CloseFigure();
		Region = new Region(path);
	}
}
