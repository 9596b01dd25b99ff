/// <summary>
/// JsonUtility form of an Equip (EquipUtils.MakeEquip). attributes and talentAttributes hold
/// "name,value[,true|big];" entries, promoteSkill "skillId,level;" entries, equipSkill "skillId,level".
/// </summary>
[System.Serializable]
public class EquipVO
{
    public string id = "";
    public int parts;
    public int grade;
    public int level;
    public string attributes = "";
    public string talentAttributes = "";
    public string promoteSkill = "";
    public string equipSkill = "";
}
