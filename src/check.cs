using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

/// <summary>
/// 鼠标点击格子个数处理（RawImage）
/// </summary>
public class check : UnityEngine.MonoBehaviour, IPointerDownHandler
{
    /// <summary>
    /// Grid editor: each pixel of the RawImage's uvRect size is one cell on a 640 by 1120 area;
    /// clicking marks a cell and places a marker, and clicking a marker clears it.
    /// </summary>
    private UnityEngine.UI.RawImage checkImage; //RawImage 格子
    private float w; //宽
    private float h; //高
    private int[,] mapCheck; //二维数组
    private float checkWidth;  //格子宽
    private float checkHeight; //格子高
    public UnityEngine.UI.Image modelRes;
    public GameObject objUi;
    private List<GameObject> objList = new List<GameObject>();
    private bool objUiShown; //panel shown as the last frame ended
    private void Start()
    {
        checkImage = this.GetComponent<UnityEngine.UI.RawImage>();
        w = checkImage.uvRect.width;
        h = checkImage.uvRect.height;
        // For example a uvRect of 10 by 14 gives 64 by 80 cells, and the grid array is 10 by 14.
        checkWidth = 640 / w;
        checkHeight = 1120 / h;
        mapCheck = new int[(int)w, (int)h];
        modelRes.GetComponent<RectTransform>().sizeDelta = new Vector2(checkWidth, checkHeight);
        Debug.Log("二维数组的宽：" + w + " 值" + checkWidth + "   高：" + h + " 值" + checkHeight);
    }



    private void Update()
    {
        // A middle-button release brings the editor panel back; checkManager hides it on the same
        // button. The state the last frame ended with is read, so a panel that checkManager hid
        // earlier in this frame stays hidden.
        if (Input.GetMouseButtonUp(2) && !objUiShown)
        {
            objUi.SetActive(true);
        }
    }

    private void LateUpdate()
    {
        objUiShown = objUi.activeSelf;
    }


    /// <summary>
    /// 点击格子获取点击坐标以及赋值
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerDown(PointerEventData eventData)
    {
        //2 鼠标中键，0左键，1右键
        if (eventData.button == PointerEventData.InputButton.Middle)
            return;
        Vector2 pos = eventData.pressPosition;
        setFlower(pos);
    }

    /// <summary>
    /// 数值赋值
    /// </summary>
    /// <param name="pos"></param>
    private void setFlower(Vector2 pos)
    {
        // The press position must lie inside the 640 by 1120 area, otherwise the index falls
        // outside the array.
        int x = (int)(pos.x / checkWidth);
        int y = (int)(pos.y / checkHeight);

        // Marking a cell twice would stack two markers on it.
        if (mapCheck[x, y] == 1) return;
        mapCheck[x, y] = 1;

        //生成Image为1的物体
        buildFlower(x, y);
    }

    /// <summary>
    /// 保存方法
    /// </summary>
    /// <param name="name"></param>
    public void WriteFlowerTxt(string name)
    {
        string mapContent = string.Empty;  //写入Txt的值

        // Rows are written top index first: values split by commas, rows ending in ";" plus a line
        // break, and no separator after the last value.
        for (int i = 0; i < h; i++)
        {
            for (int j = 0; j < w; j++)
            {
                if (j < w - 1)
                {
                    mapContent = mapContent + (mapCheck[j, i]) + ",";
                }
                else if (i < h - 1)
                {
                    mapContent = mapContent + mapCheck[j, i] + ";\r\n";
                }
                else
                {
                    mapContent += mapCheck[j, i];
                }
            }
        }
        // Writes into the project's Resources folder, so this only works where
        // Application.dataPath is writable, such as in the editor.
        string path = Application.dataPath + "/Resources/checkGroupConfig/" + name + ".txt";
        File.WriteAllText(path, mapContent);
    }

    /// <summary>
    /// Txt加载方法
    /// </summary>
    /// <param name="name"></param>
    public void LoadFlower(string name)
    {
        // Markers from the previous layout are destroyed, and mapCheck is replaced by the loaded values.
        removeList();
        name = name.Replace(".txt", string.Empty);
        string path = "checkGroupConfig/" + name;
        TextAsset res = Resources.Load(path) as TextAsset;
        string stringMap = res != null ? res.text : File.ReadAllText(Application.dataPath + "/Resources/" + path + ".txt");
        string[] stringMapSplit = stringMap.Split(';');
        // Width comes from the first row; a shorter row later makes the indexing throw.
        int w = stringMapSplit[0].Split(',').Length;
        int[,] map = mapCheck = new int[w, stringMapSplit.Length];
        for (int i = 0; i < stringMapSplit.Length; i++)
        {
            string[] stringIntMapSplit = stringMapSplit[i].Split(',');
            for (int j = 0; j < w; j++)
            {
                // int.Parse accepts the line break left from the save format, since it skips
                // surrounding whitespace.
                map[j, i] = int.Parse(stringIntMapSplit[j]);
                if (map[j, i] == 1)
                {
                    buildFlower(j, i);
                }
            }
        }
    }

    /// <summary>
    /// 生成物体
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    private void buildFlower(int x, int y)
    {
        UnityEngine.UI.Image obj = Instantiate(modelRes, new Vector3(2, 0, 0), Quaternion.identity);
        obj.transform.SetParent(this.gameObject.transform);
        obj.rectTransform.anchoredPosition = new Vector3(x * checkWidth, y * checkHeight);
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.name = x + "_" + y;
        objList.Add(obj.gameObject);
        UnityEngine.UI.Button btn = obj.gameObject.GetComponent<UnityEngine.UI.Button>();
        // The lambda keeps x and y, so clicking the marker clears its own cell.
        btn.onClick.AddListener(delegate ()
        {
            mapCheck[x, y] = 0;
            GameObject.Destroy(obj.gameObject);
        });
    }

    /// <summary>
    /// 移除
    /// </summary>
    private void removeList()
    {
        // The list keeps references to objects already destroyed, since it is never emptied.
        for (int i = 0; i < objList.Count; i++)
        {
            GameObject.Destroy(objList[i]);
        }
    }
}
