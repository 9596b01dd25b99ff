/*
 * Reads the event definitions in the Config/Eyes XML resource, each with its options, into a
 * static list that GetEyesData searches by id. Init must run first, and each further call appends
 * another copy of every event.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class EyesManager
{
    public static List<EyesData> eyesDataList = new List<EyesData>();

    public static void Init()
    {
        TextAsset textAsset = (TextAsset)Resources.Load("Config/Eyes");

        // xml load
        XmlDocument xml = new XmlDocument();
        // With a null resolver, the parser does not fetch external entities or DTDs that the
        // document references.
        xml.XmlResolver = null;
        xml.LoadXml(textAsset.text);

        // Expects a root element named Code whose Event children carry id, explain and ending
        // attributes; without that root, code is null and the loop throws.
        XmlElement code = xml.SelectSingleNode("Code") as XmlElement;

        //读取XML文档下每一个根节点，循环对象
        foreach (XmlElement xmlElement in code.SelectNodes("Event"))
        {
            EyesData eyesData = new EyesData();

            eyesDataList.Add(eyesData);

            eyesData.list = new List<EyesOption>();

            eyesData.id = xmlElement.GetAttribute("id");
            eyesData.explain= xmlElement.GetAttribute("explain");
            eyesData.ending= xmlElement.GetAttribute("ending");

            foreach (XmlElement skillElement in xmlElement.SelectNodes("Option"))
            {
                EyesOption eyesOption = new EyesOption();
                eyesData.list.Add(eyesOption);

                eyesOption.explain = skillElement.GetAttribute("explain");
                eyesOption.skill = skillElement.GetAttribute("skill");

                // GetAttribute returns an empty string for a missing attribute, so an absent pay
                // gives empty type and count. Otherwise pay is split on a comma, so "gold,100"
                // gives payType "gold" and payCount "100".
                if(string.IsNullOrEmpty(skillElement.GetAttribute("pay")))
                {
                    eyesOption.payType = "";
                    eyesOption.payCount = "";
                }
                else
                {
                    eyesOption.payType = skillElement.GetAttribute("pay").Split(new char[] { ',' })[0];
                    eyesOption.payCount = skillElement.GetAttribute("pay").Split(new char[] { ',' })[1];
                }
            }
        }
    }

    public static EyesData GetEyesData(string id)
    {
        foreach (EyesData data in eyesDataList)
        {
            if (data.id == id) return data;
        }

        // An unknown id returns a new EyesData rather than null: its id is empty, and its explain,
        // ending and list are null.
        return new EyesData() { id = ""};
    }
}

public class EyesData
{
    public string id;
    public string explain;
    public string ending;
    public List<EyesOption> list;
}

public class EyesOption
{
    public string explain;
    public string skill;
    public string payType;
    public string payCount;
}
