/*
 * Builds a grid with its check component and the checkManager panel, presses a cell, saves the
 * layout as a text file, reloads it and toggles the panel with the middle mouse button. Layout
 * files go to a per-test data folder set through PlayerHost.SetPaths.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The grid editor (check + checkManager) driven by pointer and button events.
public class GridEditorTests
{
    [Fact]
    public void Press_marks_a_cell_save_writes_the_layout_and_the_panel_loads_it_back()
    {
        string data = Path.Combine(Path.GetTempPath(), "grid-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data + "/Resources/checkGroupConfig");
        PlayerHost.SetPaths(data, data + "/StreamingAssets", data + "/Persistent");
        new GameObject("EventSystem").AddComponent<EventSystem>();

        GameObject marker = new GameObject("marker");
        Image modelRes = marker.AddComponent<Image>();
        marker.AddComponent<Button>();

        // The panel's manager is made first, so its Update runs before the grid's.
        GameObject panel = new GameObject("panel");
        // Kept inactive until wired, since Unity runs no Awake or OnEnable on an inactive object,
        // so the manager sees its controls and grid reference when it starts.
        panel.SetActive(false);
        checkManager manager = panel.AddComponent<checkManager>();
        manager.checkConfigList = new GameObject("list").AddComponent<Dropdown>();
        manager.btnLoadToSence = new GameObject("load").AddComponent<Button>();
        manager.btnLoadToTxt = new GameObject("save").AddComponent<Button>();
        manager.txtTip = new GameObject("tip").AddComponent<Text>();
        manager.input = new GameObject("input").AddComponent<InputField>();

        GameObject grid = new GameObject("grid");
        grid.SetActive(false);
        grid.AddComponent<RawImage>().uvRect = new Rect(0, 0, 10, 14);
        check ck = grid.AddComponent<check>();
        ck.modelRes = modelRes;
        manager.ck = ck;
        ck.objUi = panel;
        grid.SetActive(true);
        panel.SetActive(true);
        PlayerHost.Frame();
        // No layout is saved yet, so the list is empty and a tip is shown.
        Assert.Equal(0, manager.checkConfigList.options.Count);
        Assert.NotEqual(string.Empty, manager.txtTip.text);

        // 64 x 80 pixel cells: (100, 200) is cell 1_2.
        PointerEventData press = new PointerEventData(EventSystem.current);
        // 100 / 64 floors to column 1 and 200 / 80 to row 2; the marker sits at (1 × 64, 2 × 80) =
        // (64, 160).
        press.pressPosition = new Vector2(100, 200);
        press.button = PointerEventData.InputButton.Left;
        ExecuteEvents.Execute(grid, press, ExecuteEvents.pointerDownHandler);
        Assert.NotNull(grid.transform.Find("1_2"));
        Assert.Equal(new Vector2(64, 160), ((RectTransform)grid.transform.Find("1_2")).anchoredPosition);

        manager.input.text = "layout";
        manager.btnLoadToTxt.onClick.Invoke();
        // Split on ";\r\n", the 10 by 14 grid saves 14 rows, and row 2 has a 1 at column 1 for the
        // pressed cell.
        string[] rows = File.ReadAllText(data + "/Resources/checkGroupConfig/layout.txt").Split(";\r\n");
        Assert.Equal(14, rows.Length);
        Assert.Equal("0,1,0,0,0,0,0,0,0,0", rows[2]);

        panel.SetActive(false);
        // Reactivating the panel rereads the folder, so the saved file is listed and the tip
        // cleared.
        panel.SetActive(true);
        Assert.Equal("layout.txt", manager.checkConfigList.options[0].text);
        Assert.Equal(string.Empty, manager.txtTip.text);

        // Loading hides the panel and rebuilds the grid with exactly the saved cell.
        manager.btnLoadToSence.onClick.Invoke();
        PlayerHost.Frame();
        Assert.False(panel.activeSelf);
        Assert.Equal(1, grid.transform.childCount);
        Assert.NotNull(grid.transform.Find("1_2"));

        // Middle click shows the hidden panel, and the next one hides it.
        PlayerHost.SetMouseButton(2, false);
        PlayerHost.Frame();
        Assert.True(panel.activeSelf);
        PlayerHost.SetMouseButton(2, false);
        PlayerHost.Frame();
        Assert.False(panel.activeSelf);

        Object.Destroy(grid);
        Object.Destroy(panel);
        Object.Destroy(marker);
        Object.Destroy(EventSystem.current.gameObject);
        PlayerHost.Frame();
        Directory.Delete(data, true);
    }
}
