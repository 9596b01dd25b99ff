using System.Collections.Generic;

/// <summary>
/// The talents, made from the L skills SkillManager found. canTalent are the passive ones, whose
/// levels equipment can raise.
/// </summary>
public class TalentManager
{
    public static List<Talent> talentList = new List<Talent>();
    public static List<Talent> canTalent = new List<Talent>();

    public static void Init()
    {
        talentList = new List<Talent>();
        canTalent = new List<Talent>();
        foreach (string id in SkillManager.talentList)
        {
            Talent talent = new Talent();
            talent.id = id;
            talent.maxLevel = SkillManager.talentDictionary[id].skill.maxLevel;
            talentList.Add(talent);
            if (!SkillManager.IsActive(id))
            {
                canTalent.Add(talent);
            }
        }
    }

    public static Talent GetTalent(string id)
    {
        return talentList.Find(t => t.id == id);
    }
}
