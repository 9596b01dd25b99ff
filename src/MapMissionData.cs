/*
 * Stores a mission type with a data string and converts both to and from one text code of the form
 * type name, separator, data.
 */
using System;
using UnityEngine;

public class MapMissionData
{
    public MapManager.MissionType type;
    public string code
    {
        get
        {
            return type.ToString() + "&MapMissionData&" + data;
        }
        set
        {
            // Without the separator, the whole value must be a type name, and data keeps its
            // earlier value.
            if(value.Contains("&MapMissionData&"))
            {
                var split = System.Text.RegularExpressions.Regex.Split(value, "&MapMissionData&", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                type = (MapManager.MissionType)Enum.Parse(typeof(MapManager.MissionType), split[0]);
                data = split[1];
            }
            else
                type = (MapManager.MissionType)Enum.Parse(typeof(MapManager.MissionType), value);
        }
    }
    public string data = "";
}
