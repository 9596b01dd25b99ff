using UnityEngine;

/// <summary>
/// IconFactory
/// </summary>
public class IconFactory
{
}
