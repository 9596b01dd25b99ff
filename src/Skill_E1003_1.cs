/*
 * One-shot skill. PropertyHandle marks it disposable, and UseHandle draws three random entries
 * from SkillManager.card1List. It builds each entry at level 1 and passes all three to the player
 * as pending skills.
 */
using System.Collections.Generic;

public class Skill_E1003_1 : Skill
{
    public static string Name {
        get { return "随机获得3个1级1星技能"; }
    }

    public override string valueTips
    {
        get
        {
            return "随机获得3个1级1星技能";
        }
    }

    protected override void PropertyHandle()
    {
        disposable = true;
    }
    
    protected override void UseHandle()
    {
        List<Skill> list = new List<Skill>();
        for (int i = 0; i < 3; i++)
        {
            // Random.Range with int bounds excludes the maximum, so the index stays inside the
            // list. The draws are independent, so the same entry can come up twice.
            string skill = SkillManager.card1List[UnityEngine.Random.Range(0, SkillManager.card1List.Count)];
            list.Add(SkillManager.CreateSkill(skill, 1));
        }
        PlayerManager.Instance.AddTodoSkill(list);
    }
}
