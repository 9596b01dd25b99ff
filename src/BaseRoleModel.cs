/*
 * Base model for a role built from an XML element. The constructor reads the id, name, grade and
 * resourcesId attributes and keeps references to its Transform, Fragmen, Move, Anime, Attack,
 * Defense, Property and Skills child nodes. It then runs the Init and Refresh hooks, which
 * subclasses override to derive stats. Setting level updates property.level and runs Refresh again
 * through UpdateLevel.
 */
using System.Collections.Generic;
using System.Numerics;
using System.Xml;

public class TransformData {
    public float scale;
}
public class AnimeData {
    public float speed;
    public string type = "";
}
public class BaseRoleModel {
    protected XmlElement xmlElement;
    public Role role;
    public Property property;
    public BigInteger hpMax;
    public string name;
    public string id;
    public string resourcesId;
    public int grade;
    public bool canShoot;
    public bool isMeleeAttack;
    public AnimeData animeData;
    public TransformData transformData;
    public XmlNode transformXml;
    public XmlNode moveXml;
    public XmlNode animeXml;
    public XmlNode propertyXml;
    public XmlNode fragmenXml;
    public XmlNode attackXml;
    public XmlNode defenseXml;
    public XmlNode skillXml;

    public Dictionary<string, int> skillExtra = new Dictionary<string, int>();
    public Dictionary<RoleLimitType, int> immuneList = RoleLimit.C();

    /// <summary>
    /// Init and Refresh run inside this base constructor, so subclass overrides execute before any
    /// derived constructor body has assigned its own fields. With a null element, the XML fields
    /// keep their defaults.
    /// </summary>
    public BaseRoleModel(Property property, XmlElement xmlElement = null) {
        this.xmlElement = xmlElement;
        this.property = property;
        if (xmlElement != null) {
            id = GetString("id");
            name = GetString("name");
            grade = GetInt("grade");
            resourcesId = GetString("resourcesId");
            transformXml = xmlElement.SelectSingleNode("Transform");
            fragmenXml = xmlElement.SelectSingleNode("Fragmen");
            moveXml = xmlElement.SelectSingleNode("Move");
            animeXml = xmlElement.SelectSingleNode("Anime");
            attackXml = xmlElement.SelectSingleNode("Attack");
            defenseXml = xmlElement.SelectSingleNode("Defense");
            propertyXml = xmlElement.SelectSingleNode("Property");
            skillXml = xmlElement.SelectSingleNode("Skills");
        }
        Init();
        Refresh();
    }
    protected virtual void Init() { }
    /// <summary>
    /// Accumulates per id: adding 2 and then 3 for the same id stores 5.
    /// </summary>
    public void SetSkillExtra(string id, int value) {
        if (!skillExtra.ContainsKey(id)) {
            skillExtra.Add(id, value);
            return;
        }
        skillExtra[id] += value;
    }
    protected virtual void Refresh() { }

    private int m_Level = 1;
    public virtual void UpdateLevel() {
        Refresh();
    }
    public int level {
        // property must be non-null here, because the new level is copied into it before the model
        // refreshes.
        set {
            m_Level = value;
            property.level = value;
            UpdateLevel();
        }
        get {
            return m_Level;
        }
    }
    /// <summary>
    /// The base model always needs 1 experience, whatever the level asked for; subclasses override
    /// this.
    /// </summary>
    public virtual BigInteger GetNeedExp(int value) {
        return 1;
    }
    protected string GetString(string value) {
        // XmlElement.GetAttribute returns an empty string for a missing attribute, so absent text
        // fields become "" rather than null.
        return xmlElement.GetAttribute(value);
    }
    protected float GetFloat(string value) {
        // A missing or empty attribute yields 0. Any other text goes to float.Parse, which uses
        // the current culture and throws on text it cannot parse.
        if (string.IsNullOrEmpty(xmlElement.GetAttribute(value))) {
            return 0;
        }
        return float.Parse(xmlElement.GetAttribute(value));
    }
    protected int GetInt(string value) {
        if (string.IsNullOrEmpty(xmlElement.GetAttribute(value))) {
            return 0;
        }
        return int.Parse(xmlElement.GetAttribute(value));
    }
}
