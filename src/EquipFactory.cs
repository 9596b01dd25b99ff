using LitJson;
using STICKGAME;
using UnityEngine;

/// <summary>
/// Device factory
/// </summary>
public class EquipFactory
{
}
