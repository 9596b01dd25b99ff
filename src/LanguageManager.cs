/*
 * Holds localized text for two languages, loaded from an XML resource, and returns the entry for
 * the active language. Init fills both dictionaries and then sets the language to 0, which raises
 * onChange. After that, E reads whichever dictionary type selects, and T fills numbered
 * placeholders in a string.
 */
using UnityEngine;
using System;
using System.Xml;
using UnityEngine.Events;
using System.Collections.Generic;

[ExecuteInEditMode]
public class LanguageManager
{
    static XmlNodeList nodeList;
    static Dictionary<string, string> ChineseSimplifiedDictionary = new Dictionary<string, string>();
    static Dictionary<string, string> EnglishDictionary = new Dictionary<string, string>();
    static int m_type;
    public class LanguageManagerEvent : UnityEvent { }
    public static LanguageManagerEvent onChange { get; set; } = new LanguageManagerEvent();
    public static void Init()
    {
        TextAsset textAsset = (TextAsset)Resources.Load("Config/Language/LanguageConfig");
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(textAsset.text);
        nodeList = xmlDoc.SelectSingleNode("Language").ChildNodes;
        foreach (XmlNode node in nodeList)
        {
            if (node is XmlComment) continue;
            XmlElement id = node as XmlElement;
            if (id == null) Debug.Log(node);
            XmlNodeList countries = id.SelectNodes("Country");
            foreach (XmlNode country in countries)
            {
                XmlElement xe = country as XmlElement;
                string type = xe.GetAttribute("type");
                // Dictionary.Add throws on an id repeated within one language; the catch logs the
                // entry and the first text is kept.
                try
                {
                    // Each Country child files its text under the parent element's id: type "0"
                    // goes to the simplified Chinese table, "1" to English, and any other type is
                    // ignored.
                    switch (type)
                    {
                        case "0":
                            ChineseSimplifiedDictionary.Add(id.GetAttribute("id"), xe.GetAttribute("text"));
                            break;
                        case "1":
                            EnglishDictionary.Add(id.GetAttribute("id"), xe.GetAttribute("text"));
                            break;
                    }
                }
                catch { Debug.Log(id); }
            }
        }
        type = 0;
    }
    /// <summary>
    /// The setter raises onChange on every assignment, even when the value is unchanged.
    /// </summary>
    public static int type { get { return m_type; } set { m_type = value; onChange.Invoke(); } }
    public static string E(string value)
    {
        if (type == 0 && ChineseSimplifiedDictionary.ContainsKey(value))
            return ChineseSimplifiedDictionary[value];
        if (type == 1 && EnglishDictionary.ContainsKey(value))
            return EnglishDictionary[value];
        // An unknown key, or a type other than 0 or 1, gives an empty string.
        return "";
    }
    public static string T(string str, params string[] values)
    {
        // Placeholders are replaced by index, so T("{0} of {1}", "3", "5") gives "3 of 5".
        // Afterwards each literal backslash-n becomes a real line break.
        for (var i = 0; i < values.Length; i++)
        {
            str = str.Replace("{" + i + "}", values[i]);
        }
        str = str.Replace(@"\n", Environment.NewLine);
        return str;
    }
}
