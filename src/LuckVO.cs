using UnityEngine;

/// <summary>
/// 抽奖用数据
/// </summary>
public class LuckVO
{
    public string name;
    public string id;
    /// <summary>
    /// Colour used as the tile's picture.
    /// </summary>
    public Color head;   //-头像
}
