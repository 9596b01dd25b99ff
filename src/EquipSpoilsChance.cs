using LitJson;
using STICKGAME;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Equip spoils chance
/// </summary>
public class EquipSpoilsChance
{
    /// <summary>
    /// level
    /// </summary>
    public int level;

    /// <summary>
    /// Chance g1
    /// </summary>
    public float g1;

    /// <summary>
    /// Chance g2
    /// </summary>
    public float g2;

    /// <summary>
    /// Chance g3
    /// </summary>
    public float g3;

    /// <summary>
    /// Chance g4
    /// </summary>
    public float g4;

    /// <summary>
    /// Chance g5
    /// </summary>
    public float g5;
}
