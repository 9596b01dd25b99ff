/*
 * Loads item records from an XML resource into a static list when Init runs, then looks them up by
 * id.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class ItemManager
{
    static XmlNodeList monsterNodeList;
    public static List<ItemData> itemIdList = new List<ItemData>();
    public static void Init()
    {
        TextAsset textAsset = (TextAsset)Resources.Load("Config/Item");
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(textAsset.text);
        monsterNodeList = xmlDoc.SelectSingleNode("Code").ChildNodes;
        foreach (XmlNode node in monsterNodeList)
        {
            if (node is XmlComment) continue;
            XmlElement xe = node as XmlElement;
            ItemData itemData = new ItemData();
            itemData.id = xe.GetAttribute("id");
            itemData.name = xe.GetAttribute("name");
            // int.Parse throws on a missing or non-numeric grade, which stops loading of the
            // remaining items.
            itemData.grade = int.Parse(xe.GetAttribute("grade"));
            itemIdList.Add(itemData);
        }
    }
    public static ItemData GetData(string value)
    {
        foreach (ItemData itemData in itemIdList)
        {
            if (itemData.id == value)
                return itemData;
        }
        // No match gives a fresh item with an empty id rather than null. Calling Init again
        // appends duplicates, and the earlier entry matches first.
        return new ItemData() { id = "" };
    }
}
