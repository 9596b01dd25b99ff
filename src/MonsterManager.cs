/*
 * Loads two XML configs from Resources and answers monster lookups from them. Monster elements
 * stay as a raw node list that is searched by id on demand. Per-scene monster pools are parsed up
 * front into a Hashtable keyed by scene type. Init must run before CreateMonsterModel or
 * GetSceneMonsterData, because both read the static state it fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class MonsterManager : Singleton<MonsterManager>
{

    public static List<string> monsterIdList = new List<string>();
    static XmlNodeList monsterNodeList;
    static Hashtable monsterData = new Hashtable();


    public static void Init()
    {
        //怪物配置表
        TextAsset file = (TextAsset)Resources.Load("Config/Monster");


        XmlDocument xml = new XmlDocument();
        xml.LoadXml(file.text);
        // The node list is kept so CreateMonsterModel can build models from the raw elements
        // later.
        monsterNodeList = xml.SelectSingleNode("Code").ChildNodes;

        foreach (XmlNode mosnter in monsterNodeList)
        {
            // Config files may contain XML comments between entries, so each loop skips them
            // before casting to XmlElement.
            if (mosnter is XmlComment)
                continue;

            string id = (mosnter as XmlElement).GetAttribute("id");

            monsterIdList.Add(id);
        }



        //每个场景的怪物配置表
        file = (TextAsset)Resources.Load("Config/SceneMonster");
        xml = new XmlDocument();
        xml.LoadXml(file.text);

        foreach (XmlNode element in xml.SelectSingleNode("Code").ChildNodes)
        {
            if (element is XmlComment)
                continue;
            XmlElement xe = element as XmlElement;

            SceneMonsterData sceneMonsterData = new SceneMonsterData();
            sceneMonsterData.common = xe.GetAttribute("common").ToString().Split(',');
            // An absent tier becomes null instead of an array: GetAttribute returns an empty
            // string for a missing attribute, and splitting it would give one empty entry. common
            // is split unconditionally, so a missing common yields an array holding one empty
            // string.
            sceneMonsterData.attacker = xe.GetAttribute("attacker").ToString() != "" ? xe.GetAttribute("attacker").ToString().Split(',') : null;
            sceneMonsterData.elite = xe.GetAttribute("elite").ToString() != "" ? xe.GetAttribute("elite").ToString().Split(',') : null;
            sceneMonsterData.rare = xe.GetAttribute("rare").ToString() != "" ? xe.GetAttribute("rare").ToString().Split(',') : null;
            sceneMonsterData.boss = xe.GetAttribute("boss").ToString() != "" ? xe.GetAttribute("boss").ToString().Split(',') : null;

            // Hashtable.Add throws if two scene entries share the same type.
            monsterData.Add(xe.GetAttribute("type"), sceneMonsterData);
        }
    }


    //根据id创建怪物
    public static MonsterModel CreateMonsterModel(string id)
    {
        foreach (XmlNode monster in monsterNodeList)
        {
            if (monster is XmlComment)
                continue;

            XmlElement element = monster as XmlElement;
            string xid = element.GetAttribute("id");

            if (id == xid)
            {
                return new MonsterModel(element);
            }
        }

        // Null when no element carries the requested id.
        return null;
    }


    //通过type获取场景怪物
    public static SceneMonsterData GetSceneMonsterData(string type)
    {
        // An unknown type gives null, because the Hashtable indexer returns null for a missing
        // key.
        return monsterData[type] as SceneMonsterData;
    }

}
