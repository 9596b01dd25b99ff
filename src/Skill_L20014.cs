/*
 * Adds attack, passed with the true flag, equal to the rate times the summed levels of the
 * player's artifact skills. The rate is 0.02 per level. OnSkillArtifactUpdate calls UpdateLevel,
 * and without a player or artifact controller only the rate is set.
 */
using static Extension;

/// <summary>
/// 神器宗师
/// </summary>
public class Skill_L20014 : Skill
{
    public static new string Name { get { return "神器宗师"; } }
    public override string valueTips { get { return "每获得一个神器，伤害提高" + T(P(K("rate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 0.02f;
        if (player == null || player.skillArtifactController == null)
            return;
        // At level 2 the rate is 0.04, so artifacts whose levels sum to 5 pass 0.2 attack.
        int num = 0;
        foreach (Skill skill in player.skillArtifactController.skillList)
        {
            num += skill.level;
        }
        SetRoleProperty("attack", K("rate").value * num, true);
    }
    protected override void OnSkillArtifactUpdate(string value)
    {
        UpdateLevel();
    }
}
