/*
 * Sends petals across the screen in an endless coroutine. Start reads the screen size, and
 * FlowerVertical derives a column width and a column count from it so the petals spread across the
 * width. Each round picks a random x inside each column, shuffles the values and starts tweens on
 * pooled flowerCells. An idle cell is reused, and the template is cloned when none is free.
 * flowerType chooses the direction of travel, and isAngle adds a horizontal drift.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class flowersManager : SandyComponent
{
    /// <summary>
    /// 是否给一个倾斜角度
    /// </summary>
    public bool isAngle;
    /// <summary>
    /// 屏幕总宽度
    /// </summary>
    private float fScreenWhide;
    /// <summary>
    /// 屏幕总高度
    /// </summary>
    private float fScreenHeight;
    /// <summary>
    /// 屏幕总方式
    /// </summary>
    public int iScreenNum = 100;
    /// <summary>
    /// 倒下形式
    /// </summary>
    public FlowerType flowerType = FlowerType.Down;
    /// <summary>
    /// 列表对象
    /// </summary>
    private List<flowerCell> listFlowers = new List<flowerCell>();
    /// <summary>
    /// 开始点的位置
    /// </summary>
    private int startPosY = 20;
    /// <summary>
    /// 一次计算多少个物体 X
    /// </summary>
    private int everyNum;
    /// <summary>
    /// 模板预制对象
    /// </summary>
    public flowerCell modleRes;
    /// <summary>
    /// 花飘落的时间
    /// </summary>
    private float forTime;
    /// <summary>
    /// 最终结束玩的位置
    /// </summary>
    private int endPosY;

    private void Awake()
    {

    }

    public override void Start()
    {
        fScreenWhide = Screen.width;
        fScreenHeight = Screen.height;
        FlowerVertical();
    }

    /// <summary>
    /// 垂直变化
    /// </summary>
    private void FlowerVertical()
    {
        // Petals travel between y 20 and minus the screen height less 40; a height of 1120 gives
        // -1160.
        endPosY = (int)(-fScreenHeight - startPosY - 20);
        // The screen area is split into iScreenNum squares whose side becomes the column width.
        // For example, 640x1120 with 100 gives 7168 per square, a side of about 84.66, everyNum 85
        // and count 7.
        float totalNum = fScreenHeight * fScreenWhide;  //计算面积
        float everyScreenNum = totalNum / iScreenNum;   //计算面积格子数
        float tempx = Mathf.Pow(everyScreenNum, 0.5f);
        everyNum = (int)(tempx + 0.5f);
        int count = (int)(fScreenWhide / tempx);
        // The template itself joins the pool, so it is the first petal to be reused.
        listFlowers.Add(modleRes);
        StartCoroutine(playFlower(count));
    }

    private void Update()
    {
    }

    /// <summary>
    /// 随机列表
    /// </summary>
    /// <param name="t"></param>
    /// <returns></returns>
    private List<int> randomList(int t)
    {
        List<int> list = new List<int>();
        for (int i = 0; i < t; i++)
        {
            // One value per column: a random offset below everyNum plus the column's start. Column
            // 2 with everyNum 85 gives 170 to 254.
            list.Add(Random.Range(0, everyNum) + everyNum * i);
        }
        // Each value is inserted at a random position among those already placed, which scrambles
        // the order; the first value goes in at 0 because Next(0) returns 0.
        System.Random rd = new System.Random(); //乱序算法
        List<int> listNew = new List<int>();
        foreach (int vv in list)
            listNew.Insert(rd.Next(listNew.Count), vv);
        return listNew;
    }

    /// <summary>
    /// 花瓣对象动画
    /// </summary>
    private void playFlowerAnima(int posx)
    {
        flowerCell flowerObject = detectionFlowerCell();
        flowerObject.isMove = true;

        flowerObject.tween.gameObject.SetActive(true);

        float scale = Random.Range(0.8f, 1.2f);
        flowerObject.pos.localScale = new Vector3(scale, scale, 1);
        // Petals near the left edge are pushed right so that half of their scaled width stays in
        // view: width 40 at scale 1 moves x 10 to 25.
        float tempPosX = posx;
        if (posx < flowerObject.pos.sizeDelta.x * scale / 2)
        {
            tempPosX = flowerObject.pos.sizeDelta.x * scale / 2 + 5;
        }

        if (flowerType == FlowerType.Down)
        {
            flowerObject.tween.from = new Vector3(tempPosX, startPosY);
            float tempX = tempPosX;
            if (isAngle)
            {
                // The integer Random.Range excludes its upper bound, so chage is 1 to 5 and the
                // threshold runs from a fifth of the screen width to the whole width.
                int chage = Random.Range(1, 6);
                float ree = fScreenWhide / chage;

                if (tempX > ree)
                {
                    // endPosY is negative, so subtracting endPosY/11 moves the end point right and
                    // adding it moves the end point left; with endPosY -1160 the drift is 105.
                    tempX -= endPosY / 11;
                }
                else
                {
                    tempX += endPosY / 11;
                }
            }
            flowerObject.tween.to = new Vector3(tempX, endPosY);
        }
        else if (flowerType == FlowerType.Upward)
        {
            flowerObject.tween.from = new Vector3(tempPosX, endPosY);
            float tempX = tempPosX;
            if (isAngle)
            {
                int chage = Random.Range(1, 6);
                float ree = fScreenWhide / chage;
                if (tempX > ree)
                {
                    tempX -= endPosY / 11;
                }
                else
                {
                    tempX += endPosY / 11;
                }
            }
            flowerObject.tween.to = new Vector3(tempX, startPosY);
        }
        else if (flowerType == FlowerType.Sloping_left)
        {
            // Both sloping types set the same straight vertical path as Down, with no drift.
            flowerObject.tween.from = new Vector3(tempPosX, startPosY);
            flowerObject.tween.to = new Vector3(tempPosX, endPosY);
        }
        else if (flowerType == FlowerType.Sloping_right)
        {
            flowerObject.tween.from = new Vector3(tempPosX, startPosY);
            flowerObject.tween.to = new Vector3(tempPosX, endPosY);
        }
        // Range(1f, 4) divided by a scale of 0.8 to 1.2 gives a duration of about 1 to 5.17
        // seconds, and larger petals tend to last longer; scale 1 with a draw of 2 gives 4.
        flowerObject.tween.duration = 6 - Random.Range(1f, 4) / scale;
        // Resetting before playing makes a reused petal restart from its new starting point.
        flowerObject.tween.ResetToBeginning();
        flowerObject.tween.PlayForward();
    }

    /// <summary>
    /// 获取列表器对象
    /// </summary>
    /// <returns></returns>
    private flowerCell detectionFlowerCell()
    {
        // Returns the first idle petal. When every petal is moving, a copy of the template is
        // parented beside it and added to the pool, which is never shrunk here.
        for (int i = 0; i < listFlowers.Count; i++)
        {
            if (!listFlowers[i].isMove)
            {
                return listFlowers[i];
            }
        }
        flowerCell flowerObject = Instantiate(modleRes, new Vector3(2, 0, 0), Quaternion.identity);
        flowerObject.transform.SetParent(modleRes.transform.parent);
        flowerObject.transform.localScale = new Vector3(1, 1, 1);
        listFlowers.Add(flowerObject);
        flowerObject.name = listFlowers.Count.ToString();
        return flowerObject;
    }

    /// <summary>
    /// 循环播放
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    private IEnumerator playFlower(int count)
    {
        int iCount = count;
        while (true)
        {
            List<int> posXs = randomList(count);
            // Index 0 is skipped, so each round launches count - 1 petals, for example 6 when
            // count is 7.
            for (int i = 1; i < iCount; i++)
            {
                playFlowerAnima(posXs[i]);
            }
            // Rounds repeat every 0.1 to 0.5 seconds while earlier tweens last up to about 5
            // seconds, so the pool grows until there are enough idle petals to cover a round.
            float reTime = Random.Range(0.1f, 0.5f);
            yield return new WaitForSeconds(reTime);
        }
    }
}
