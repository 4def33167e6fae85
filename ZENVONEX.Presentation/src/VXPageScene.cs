/*
 * Lists scenes in a one-column table, PanelSceneList, with one row per scene line. A scene that
 * holds products is followed by a header row and then one row per product. UpdateScenePage
 * rebuilds all of these rows on the UI thread from the domain's filtered list, using the stored
 * search text. FilterSceneList rebuilds only the scene rows. A button click on a row comes back
 * through SceneLineClick, which finds the row by scene index and passes a page-level event,
 * together with the row, to the handler given to the constructor.
 */
using ZENVONEX.Domain.Product;
using ZENVONEX.Domain.Scene;
using ZENVONEX.Presentation.View.Common;
using ZENVONEX.Presentation.View.Page;
using ZENVONEX.Application;
using ZENVONEX.Presentation.View;
using ZENVONEX.Common;
using ZENVONEX.Presentation.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ZENVONEX.Domain.Group;

namespace ZENVONEX.Presentation.View
{
  public partial class VXPageScene : VXPage
  {
    // Application
    IVXApplication _application;

    // Handler
    Action<VXPageEvent, Object> _handler;

    // Search
    String _currentSearch = "";

    public VXPageScene(
        IVXApplication application,
        Action<VXPageEvent, Object> handler)
    {
      InitializeComponent();

      _application = application;
      _handler = handler;
    }

    public override void Initialize(
        VXDictionary setup)
    {
      // We want page to cover all window
      this.Dock = DockStyle.Fill;
      ButtonRecord.Text = VXLanguage.Translate("scene_button_record");
      // The color follows Enabled only from its first change onward. Until then, the button keeps
      // the SkyBlue color set in the designer.
      ButtonRecord.EnabledChanged += (s, e) => ButtonRecord.BackColor = ButtonRecord.Enabled ? Color.SkyBlue : SystemColors.ControlLight;
      LabelCaption.Text = VXLanguage.Translate("scene_label_caption");
      LabelSceneName.Text = VXLanguage.Translate("scene_label_scene_name");
      LabelSilentMode.Text = VXLanguage.Translate("scene_label_silent_mode");
      LabelRun.Text = VXLanguage.Translate("scene_label_run");
      LabelDelete.Text = VXLanguage.Translate("scene_label_delete");

      PanelButton.BackColor = VXUtility.LighterColor(SystemColors.Control, 0.5f);
      PanelSearch.BackColor = VXUtility.LighterColor(SystemColors.Control, 0.5f);
      InputSearch.BackColor = VXUtility.LighterColor(SystemColors.Control, 0.5f);

      // Only rows that exist when Initialize runs get translated silent-mode texts or
      // initialization. Rows added later are not touched here.
      foreach (Control l in PanelSceneList.Controls)
      {
        if (l is VXPageSceneLine lineScene)
        {
          lineScene.SilentMode.TextOff = VXLanguage.Translate("scene_silent_mode_off");
          lineScene.SilentMode.TextOn = VXLanguage.Translate("scene_silent_mode_on");
        }
        else if (l is VXPageSceneInformationLine lineInformation)
        {
          lineInformation.Initialize();
        }
      }
    }

    public override void Activate()
    {
    }

    public override void Deactivate()
    {
    }

    public void ClearScenes()
    {
      // Controls, row styles and RowCount are reset together, so the next added row lands at index
      // 0. Leaving RowCount unchanged would place new rows after empty, stale ones. The removed
      // rows are disposed, so their window handles do not pile up with every rebuild.
      var lines = PanelSceneList.Controls.Cast<Control>().ToList();
      PanelSceneList.Controls.Clear();
      lines.ForEach(line => line.Dispose());
      PanelSceneList.RowStyles.Clear();
      PanelSceneList.RowCount = 0;
    }

    public VXPageSceneLine AddScene(
        VXScene scene)
    {
      // Suspending layout stops the table from re-laying out while the row is added.
      // ResumeLayout(true) then lays it out once, straight away.
      PanelSceneList.SuspendLayout();

      VXPageSceneLine l = new VXPageSceneLine(scene, SceneLineClick)
      {
        AutoSize = true,
        AutoSizeMode = AutoSizeMode.GrowAndShrink,
        Dock = DockStyle.Top
      };

      // RowCount is raised before the add, so RowCount - 1 is the new last row. With 3 rows, the
      // count becomes 4 and the line goes into row 3. The AutoSize style lets the row follow the
      // line's height as it grows or shrinks.
      PanelSceneList.RowCount++;
      PanelSceneList.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      PanelSceneList.Controls.Add(l, 0, PanelSceneList.RowCount - 1);

      PanelSceneList.ResumeLayout(true);

      return l;
    }

    public void AddSceneInformationHeader()
    {
      PanelSceneList.SuspendLayout();

      VXPageSceneInformationLine l = new VXPageSceneInformationLine()
      {
        AutoSize = true,
        AutoSizeMode = AutoSizeMode.GrowAndShrink,
        Dock = DockStyle.Top
      };

      PanelSceneList.RowCount++;
      // The row height is fixed to the line's height at the moment it is created, unlike scene
      // rows.
      PanelSceneList.RowStyles.Add(new RowStyle(SizeType.Absolute, l.Height));
      PanelSceneList.Controls.Add(l, 0, PanelSceneList.RowCount - 1);

      PanelSceneList.ResumeLayout(true);
    }

    public void AddSceneInformation(VXProduct product, VXSceneInformation information)
    {
      PanelSceneList.SuspendLayout();

      VXPageSceneInformationLine l = new VXPageSceneInformationLine(product, information)
      {
        AutoSize = true,
        AutoSizeMode = AutoSizeMode.GrowAndShrink,
        Dock = DockStyle.Top
      };

      PanelSceneList.RowCount++;
      PanelSceneList.RowStyles.Add(new RowStyle(SizeType.Absolute, l.Height));
      PanelSceneList.Controls.Add(l, 0, PanelSceneList.RowCount - 1);

      PanelSceneList.ResumeLayout(true);
    }

    public void UpdateScenePage()
    {
      // We need to invoke
      Invoke(new Action(() =>
      {
        ClearScenes();

        foreach (VXScene scene in _application.Domain.SceneListFiltered(_currentSearch))
        {
          VXPageSceneLine l = AddScene(scene);

          // The header goes directly under its scene row, and the product rows follow it. The red
          // expand image marks scenes that have products.
          if (scene.InformationList.Count > 0)
          {
            AddSceneInformationHeader();
            l.ButtonExpand.Image = Resources.expand_red;
          }
          else
          {
            l.ButtonExpand.Image = Resources.expand_blue;
          }

          foreach (VXSceneInformation i in scene.InformationList)
          {
            // Products not found are skipped. If none is found, the header still appears with no
            // rows beneath it.
            VXProduct p = _application.Domain.ProductWithIndex(i.Index);

            if (p != null)
            {
              AddSceneInformation(p, i);
            }
          }
        }
      }));
    }


    private void FilterSceneList(
        String search)
    {
      _currentSearch = search;

      // The scenes come from the application's domain
      if (_application != null)
      {
        ClearScenes();

        foreach (VXScene scene in _application.Domain.SceneListFiltered(_currentSearch))
        {
          AddScene(scene);
        }
      }
    }

    /// <summary>
    /// Scans every row and skips header and product lines by type. It returns the first scene line
    /// whose Index matches, or null.
    /// </summary>
    private VXPageSceneLine SceneLineWithIndex(
        int sceneIndex)
    {
      for (int i = 0; i < PanelSceneList.RowCount; i++)
      {
        if (PanelSceneList.GetControlFromPosition(0, i) is VXPageSceneLine l
            &&
            l.Index == sceneIndex)
        {
          return l;
        }
      }
      return null;
    }

    private void SceneLineClick(int index, VXPageEvent button)
    {
      VXPageSceneLine line = SceneLineWithIndex(index);

      // A click from a row that is no longer in the table is dropped, and so is an event value not
      // listed below.
      if (line != null)
      {
        switch (button)
        {
          case VXPageEvent.ButtonExpand:

            _handler?.Invoke(VXPageEvent.SceneExpand, line);
            break;

          case VXPageEvent.ButtonEdit:

            _handler?.Invoke(VXPageEvent.SceneEdit, line);
            break;

          case VXPageEvent.ButtonSilentMode:

            _handler?.Invoke(VXPageEvent.SceneSilentMode, line);
            break;

          case VXPageEvent.ButtonRun:

            _handler?.Invoke(VXPageEvent.SceneRun, line);
            break;

          case VXPageEvent.ButtonTrash:

            _handler?.Invoke(VXPageEvent.SceneDelete, line);
            break;
        }
      }
    }

    private void InputSearch_Click(object sender, EventArgs e)
    {
      // The list is filtered again only when the callback reports that the text changed.
      InputSearch.EditInput((changed, text) =>
      {
        if (changed)
        {
          FilterSceneList(text);
        }
      });
    }

    private void ButtonClearSearch_Click(object sender, EventArgs e)
    {
      // Empties the input and the stored search, then rebuilds the scene rows without a filter.
      InputSearch.Text = "";
      FilterSceneList("");
    }

    private void ButtonRecord_Click(object sender, EventArgs e)
    {
      // The record button itself is passed as the event object.
      _handler?.Invoke(VXPageEvent.SceneRecord, sender);
    }
  }
}
