/*
 * Base class for pages shown in the main form, with empty lifecycle hooks for subclasses and a
 * lock/unlock pair for the page. DisablePage turns off the main form's navigation bar, records
 * every control's Enabled state under a path key, and then disables the whole control tree.
 * RestorePage puts those recorded states back, clears the record and turns the navigation bar back
 * on. A non-empty record means the page is locked, so the two calls are meant to be used in pairs.
 */
using ZENVONEX.Common;
using ZENVONEX.Presentation.View.Pages;

namespace ZENVONEX.Presentation.View.Page;

/// <summary>
/// Base form for all pages that are contained in the main form.
/// </summary>
public class VXPage : UserControl
{
	// Parameters
	private Dictionary<string, bool> _pageState = new();

	// Constructor
	public VXPage() { }

	public virtual void Initialize(VXDictionary setup) { }

	public virtual void Activate() { }

	public virtual void Deactivate() { }
	
	public void DisablePage(VXMainForm form)
	{
		// Disable the navigation bar
		if (form is { NavigationBar: not null }) form.NavigationBar.Invoke(new Action(() => form.NavigationBar.Enabled = false));
		
		// Disable all controls on the page
		if (_pageState.Count == 0)
		{
			// The save must run before the disable, or every saved value would be false.
			SaveRecursive(this, "");
			DisableRecursive(this);
		}
	}

	public void RestorePage(VXMainForm form)
	{
		if (_pageState.Count > 0)
		{
			RestoreRecursive(this, "");
			// Clearing the record lets the next DisablePage take a fresh snapshot.
			_pageState.Clear();
		}

		if (form is { NavigationBar: not null }) form.NavigationBar.Invoke(new Action(() => form.NavigationBar.Enabled = true));
	}
	
	private void SaveRecursive(Control ctrl, string path) 
	{
		Invoke(new Action(() =>
		{
			// Keys chain Name values with slashes, each child's after its place among its
			// siblings, for example "/VXPage/0/panel1/2/button1", so siblings that share a Name
			// keep their own states.
			var cpath = path + "/" + ctrl.Name;
			_pageState[cpath] = ctrl.Enabled;
			foreach (Control child in ctrl.Controls)
			{
				SaveRecursive(child, cpath + "/" + ctrl.Controls.IndexOf(child));
			}
		}));
	}

	private void DisableRecursive(Control ctrl)
	{
		Invoke(new Action(() =>
		{
			ctrl.Enabled = false;
			foreach (Control child in ctrl.Controls)
			{
				DisableRecursive(child);
			}
		}));
	}
	
	private void InitializeComponent()
	{
		SuspendLayout();
		// 
		// VXPage
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		AutoScaleMode = AutoScaleMode.Dpi;
		Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		Name = "VXPage";
		ResumeLayout(false);
	}

	private void RestoreRecursive(Control ctrl, string path)
	{
		Invoke(new Action(() =>
		{
			var cpath = path + "/" + ctrl.Name;
			// A control whose place and Name the snapshot did not hold has no key and keeps
			// whatever state it has now.
			if (_pageState.TryGetValue(cpath, out var enabled))
			{
				ctrl.Enabled = enabled;
			}
			foreach (Control child in ctrl.Controls)
			{
				RestoreRecursive(child, cpath + "/" + ctrl.Controls.IndexOf(child));
			}
		}));
	}
}
