/*
 * A text box that shows its text read-only until EditInput opens it for typing. Enter or leaving
 * the box ends the edit: the action gets changed = true when the text now differs from the text at
 * the start, and the text. Escape puts the old text back and gives changed = false. The box is
 * read-only again before the action runs, and a second EditInput while one is open is ignored.
 */
namespace ZENVONEX.Presentation.View.Common;

public class VXTextInput : TextBox
{
	private Action<bool, string>? _action;
	private string _original = "";

	public void EditInput(Action<bool, string> action)
	{
		if (_action != null) return;
		_action = action;
		_original = Text;
		ReadOnly = false;
		Focus();
		SelectAll();
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		if (_action != null && (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape))
		{
			// Stops the beep of a single-line box.
			e.SuppressKeyPress = true;
			EndInput(e.KeyCode == Keys.Escape);
		}
		base.OnKeyDown(e);
	}

	protected override void OnLeave(EventArgs e)
	{
		EndInput(false);
		base.OnLeave(e);
	}

	private void EndInput(bool cancel)
	{
		var action = _action;
		if (action == null) return;
		_action = null;
		if (cancel) Text = _original;
		ReadOnly = true;
		action(!cancel && Text != _original, Text);
	}
}
