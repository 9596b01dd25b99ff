/*
 * Plain data record for an item, with count kept as a string.
 */
using UnityEngine;
using LanlaVan;
using LanlaVan.Utils;
using System.Numerics;

public class Item
{
    public string id;
    public int index;
    public string count = "0";
    public bool isLock;
}
