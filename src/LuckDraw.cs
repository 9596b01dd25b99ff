/*
 * Runs a vertical rolling draw: eight cells are spawned under the Panel child, and Update moves
 * them down every frame. A cell that passes the bottom limit wraps to just above the highest cell
 * and gets a random player's colour and name. Begin raises the speed toward a cap, and Stop lets
 * it decay. After Stop, wrap 35 fixes the winning cell and saves its colour, and at wrap 39 the
 * speed is zeroed and eventColor reports that colour. The _endCount field links these steps, and
 * Begin resets it to 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LanlaVan.Utils;


/// <summary>
/// 抽奖
/// </summary>
public class LuckDraw : MonoBehaviour
{
    //--最大速度
    private readonly float _speedMax = 30f;

    //--最小速度
    private readonly float _speedMin = 0.1f;

    //--加速速度
    private readonly float _speedAdd = 1f;

    //--减速速度
    private readonly float _speedSub = 0.1f;

    //--每一列数量
    private readonly int _count = 5;

    //--每两个格子间距
    private readonly float _spacing = 15;

    //--格子高度
    private readonly float _imageHeight = 100f;

    //--抽奖列表
    private List<LuckDrawData> _drawList = new List<LuckDrawData>();

    //--更新个数（用于停止使用）
    private int _endCount = 78;

    //--当前速度
    private float _speed;

    //--滚动Panel
    private Transform _panel;

    //--玩家列表
    private List<LuckVO> _players;

    //--是否开始转动
    private bool _isStart;
    /// <summary>
    /// UpdateData also runs Init if no cells exist yet.
    /// </summary>
    void Start()
    {
        Init();
    }

    /// <summary>
    /// A player carries only a colour as its head, and name and id stay empty.
    /// </summary>
    private LuckVO CreatePlayerVO(Color color)
    {
        return new LuckVO()
        {
            name = "",
            id = "",
            head = color
        };
    }

    /// <summary>
    /// Seven players are created, which meets Update's requirement of at least _count players.
    /// </summary>
    private void Init()
    {
        _players = new List<LuckVO>();
        _players.Add(this.CreatePlayerVO(Color.blue));
        _players.Add(this.CreatePlayerVO(Color.red));
        _players.Add(this.CreatePlayerVO(Color.black));
        _players.Add(this.CreatePlayerVO(Color.gray));
        _players.Add(this.CreatePlayerVO(Color.green));
        _players.Add(this.CreatePlayerVO(Color.white));
        _players.Add(this.CreatePlayerVO(Color.yellow));
        _panel = transform.Find("Panel");
        // Spawns _count + 3 = 8 cells, 115 units apart. _count / 2 is integer division, so Ceil
        // receives 2 and the cells start at y = -230, -115, 0 and so on up to 575.
        for (int i = 0; i < _count + 3; i++)
        {
            var demo = Instantiate(Resources.Load("Roll/LuckDrawDataPfab")) as GameObject;
            var ld = demo.GetComponent<LuckDrawData>();
            // 获取游戏对象身上的脚本
            var rectTransform= demo.transform.GetComponent<RectTransform>();
            //-设置父节点
            demo.transform.parent = _panel;
            //-设置位置
            demo.transform.localPosition = new Vector3(0, (-Mathf.Ceil(_count / 2) * (_imageHeight + _spacing)) + (i * (_imageHeight + _spacing)), 0);
            //-设置缩放
            demo.transform.localScale = new Vector3(1, 1, 1);
            //-随机属性设置
            ld.image.color= ColorUtils.RandomColor(0);
            ld.text.text = "";
            //-添加进数组
            _drawList.Add(ld);
        }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    public void UpdateData()
    {
        // Builds the cells on demand if this is called before Start has run.
        if (_drawList.Count == 0)
        {
            Init();
        }
        //遍历玩家，然后赋值
        for (int i = 0; i < _players.Count; i++)
        {
            // Only the first _count cells receive player data, and extra players are skipped.
            if (i < _count)
            {
                _drawList[i].image.color= _players[i].head;
                _drawList[i].text.text = _players[i].name;
            }
            else
            {
                break;
            }
        }
    }

    public delegate void delegateColor(Color c);
    public event delegateColor eventColor;

    private void Update()
    {
        if (_players.Count < _count)
        {
            return;
        }
        // Decelerating branch: the speed drops by 0.1 per frame but never below 0.1, so the cells
        // keep creeping until the stop check sets it to zero.
        if (!_isStart)
        {
            //--滚动减速度
            _speed -= _speedSub;
            //-减速上限
            if (_speed <= _speedMin)
            {
                _speed = _speedMin;
            }
            //--如果是最后一个第一个图，则是正确答案
            if (_endCount == 39)
            {
                // Wrap 39 ends the draw and subscribers receive the colour saved at wrap 35.
                // _endCount then jumps to 78, and counting up from there cannot reach 35 or 39
                // again until Begin resets it.
                _speed = 0;//-速度归零
                eventColor(qdcolor);
                _endCount = 78;
            }
        }
        else
        {
            // While spinning, the wrap count resets every frame, so the 35/39 countdown only
            // builds up after Stop.
            _endCount = 0;
            //--滚动加速度
            _speed += _speedAdd;
            //--加速上限
            if (_speed >= _speedMax)
            {
                _speed = _speedMax;
            }
        }
        //--更新所有数值
        foreach (LuckDrawData item in _drawList)
        {
            // Movement is per frame and not scaled by Time.deltaTime, so the scroll rate follows
            // the frame rate.
            item.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y - _speed, item.transform.localPosition.z);
        }
        UpdateImage();
    }
    Color qdcolor;

    /// <summary>
    /// 取得最上方格子的Y值
    /// </summary>
    /// <returns></returns>
    private float GetRightImageY()
    {
        // Scans every direct child of the panel, not only _drawList, for the largest local y.
        float y = float.MinValue;//-找最大的
        foreach (Transform item in _panel)
        {

            //-RectTrasfrom多了一些方法
            var rect= item.GetComponent<RectTransform>();
            if (rect.localPosition.y > y)
            {
                y = rect.localPosition.y;
            }
        }
        return y;
    }

    private void UpdateImage()
    {
        foreach (var item in _drawList)
        {
            // The bottom limit is -(5 - 1) * 115 = -460. A cell at or below it moves to the top
            // and counts as one wrap.
            if (item.transform.localPosition.y <= -(_count - 1f) * (_imageHeight + _spacing))
            {
                _endCount += 1;

                // Placing the cell one step above the highest one keeps the spacing: with the top
                // cell at 575, it lands at 690.
                item.transform.localPosition = new Vector3(item.transform.localPosition.x, GetRightImageY() + _imageHeight + _spacing, item.transform.localPosition.z);

                // At wrap 35 the recycled cell becomes the winner and its colour is saved. Four
                // more wraps come before the stop at 39, so four newer cells enter above it.
                if (_endCount == 39 - (_count - 1))//-倒数第5个
                {
                    int winner = UnityEngine.Random.Range(0, _players.Count);
                    item.image.color = _players[winner].head;
                    item.text.text = _players[winner].name;
                    qdcolor= item.image.color;
                }
                else
                {
                    int qubie = UnityEngine.Random.Range(0, _players.Count);
                    item.image.color = _players[qubie].head;
                    item.text.text = _players[qubie].name;
                }
            }
        }
    }

    public void Begin()
    {
        _isStart = true;
    }

    /// <summary>
    /// Invoke schedules Stop by name after the given number of seconds, so deceleration starts
    /// without a separate call.
    /// </summary>
    public void Begin(float time)
    {
        _isStart = true;
        Invoke("Stop", time);
    }

    /// <summary>
    /// 滚动停止
    /// </summary>
    public void Stop()
    {
        _isStart = false;
    }
}
