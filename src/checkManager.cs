/*
 * Editor panel for grid layout files kept as .txt under Assets/Resources/checkGroupConfig. Each
 * time it is enabled, it lists those files in the dropdown. Load passes the chosen file name to
 * check.LoadFlower and hides the panel, and save writes the current grid under the typed name
 * through check.WriteFlowerTxt. A middle-button release hides the panel, and check.Update shows it
 * again on the next one.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
/// <summary>
/// 方法的管理类
/// </summary>
public class checkManager : MonoBehaviour
{
    public Dropdown checkConfigList;    //下拉列表
    public Button btnLoadToSence;       //加载文件的物体
    public Button btnLoadToTxt;         //保存文件的物体
    public Text txtTip;                 //提示文字
    public InputField input;            //保存文件编辑框
    public check ck;                    //格子管理类
    /// <summary>
    /// Starts at -1 so the first load is never treated as a repeat.
    /// </summary>
    private int reNum = -1;             //记录下拉列表的位置
    private int count;                  //下拉列表个数

    private void Start()
    {
        btnLoadToSence.onClick.AddListener(btn_Oclick_BuildSence);
        btnLoadToTxt.onClick.AddListener(btn_Oclick_BuildConfig);
    }

    private void OnEnable()
    {
        count = 0;
        // The list is rebuilt on every enable, so files saved since the last time appear.
        checkConfigList.options.Clear();
        string path = Application.dataPath + "/Resources/checkGroupConfig/";
        DirectoryInfo dir = new DirectoryInfo(path);
        FileInfo[] files = dir.GetFiles("*.txt");
        foreach (FileInfo item in files)
        {
            count++;
            Dropdown.OptionData option = new Dropdown.OptionData();
            option.text = item.Name;
            checkConfigList.options.Add(option);
        }
        if (count == 0)
        {
            txtTip.text = "暂时没有新文件，鼠标中键切换状态";
        }
        else
        {
            txtTip.text = string.Empty;
        }
    }

    private void Update()
    {
        // Middle click hides this panel; the next one, in check.Update, shows it again.
        if (Input.GetMouseButtonUp(2))
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 加载方法
    /// </summary>
    private void btn_Oclick_BuildSence()
    {
        // Reloading the same entry is refused only when more than one file is listed; with a
        // single file it can be loaded again.
        if (reNum == checkConfigList.value && count > 1)
        {
            txtTip.text = "不可重复选择,非要选的话，麻烦大侠重新启动。";
            return;
        }
        reNum = checkConfigList.value;
        string t = checkConfigList.options[checkConfigList.value].text;
        ck.LoadFlower(t);
        gameObject.SetActive(false);
    }
    
    /// <summary>
    /// 保存方法
    /// </summary>
    private void btn_Oclick_BuildConfig()
    {
        // An empty name is refused. Otherwise the name is passed as typed, and WriteFlowerTxt
        // appends ".txt" and overwrites any file with that name.
        if (input.text == string.Empty)
        {
            txtTip.text = "麻烦大侠，创建一个文件名称。";
            return;
        }
        ck.WriteFlowerTxt(input.text);
    }
}
