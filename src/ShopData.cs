/*
 * Holds one shop entry and converts it to and from a single XML element. Only type, id, level and
 * the code property are serialized. The code getter encodes the sold object as key:value pairs
 * joined by &Shop&, and its setter parses those pairs back and rebuilds data through PetManager,
 * SkillManager or EquipUtils.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Xml;
using System.Text.RegularExpressions;
using System.Numerics;

/// <summary>
/// 商店数据 用于英雄界面商店卡片出售
/// </summary>
[XmlRoot("ShopData")]
public class ShopData {
    [XmlIgnore]
    public object data;//出售物品
    [XmlIgnore]
    public BigInteger gold;//出售价格
    [XmlIgnore]
    public bool isSell;
    [XmlElement("Type")]
    public string type = "";//出售类型
    [XmlElement("Id")]
    public string id = "";
    [XmlElement("Level")]
    public int level = 1;
    [XmlIgnore]
    public ShopItem itme;
    [XmlElement("ShopData")]
    public string code {
        // Only a PetModel, Skill or Equip produces text; null or any other object yields an empty
        // string. Pets and skills write type, id, level, isSell and gold, while an equip writes
        // its own code in place of id and level.
        get {
            string code = "";
            if (data is PetModel) {
                PetModel pm = data as PetModel;
                code += "type:pet&Shop&";
                code += "id:" + pm.id + "&Shop&";
                code += "level:" + pm.level + "&Shop&";
                code += "isSell:" + (isSell ? 1 : 0) + "&Shop&";
                code += "gold:" + gold.ToString();
            }
            if (data is Skill) {
                Skill s = data as Skill;
                code += "type:skill&Shop&";
                code += "id:" + s.id + "&Shop&";
                code += "level:" + s.level + "&Shop&";
                code += "isSell:" + (isSell ? 1 : 0) + "&Shop&";
                code += "gold:" + gold.ToString();
            }
            if (data is Equip) {
                Equip e = data as Equip;
                code += "type:equip&Shop&";
                code += "code:" + e.code + "&Shop&";
                code += "isSell:" + (isSell ? 1 : 0) + "&Shop&";
                code += "gold:" + gold.ToString();
            }
            return code;
        }

        set {
            string equipCode = "";
            // Segments are split case-insensitively on &Shop&. Each segment must contain a colon,
            // because codes1[1] is read without a check, and only the text between the first and
            // second colon is kept.
            string[] codes = Regex.Split(value, "&Shop&", RegexOptions.IgnoreCase);
            foreach (string a in codes) {//遍历 每组属性
                string[] codes1 = a.Split(':');
                string head = codes1[0];
                // This local shadows the data field, so the rebuild below has to assign through
                // this.data.
                string data = codes1[1];
                switch (head) {
                    case "type":
                        type = data;
                        break;
                    case "id":
                        id = data;
                        break;
                    case "level":
                        level = int.Parse(data);
                        break;
                    case "code":
                        equipCode = data;
                        break;
                    case "gold":
                        gold = BigInteger.Parse(data);
                        break;
                    case "isSell":
                        isSell = data == "1";
                        break;
                }
            }
            // The branch uses the type set by the loop. For a pet, the parsed level is copied onto
            // a freshly created model.
            if (type == "pet") {
                PetModel pm = PetManager.CreatePetModel(id);
                pm.level = level;
                this.data = pm;
            }
            if (type == "skill") {
                this.data = SkillManager.CreateSkill(id, level);
            }
            if (type == "equip") {
                this.data = EquipUtils.MakeEquip(equipCode);
            }
        }
    }


}
