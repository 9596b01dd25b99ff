using LitJson;
using UnityEngine;

/// <summary>
/// Buff工厂
/// </summary>
public class BuffFactory
{
}
