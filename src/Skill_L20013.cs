/*
 * Adds defense equal to the rate times the summed levels of all skills in the player's artifact
 * skill list. The rate is 2 per level, and each artifact update calls UpdateLevel.
 */
using static Extension;

public class Skill_L20013 : Skill
{
    public static new string Name { get { return "神器大师"; } }
    public override string valueTips { get { return "每获得一个神器，防御提高" + T(K("rate").value); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 2;
        if (player == null || player.skillArtifactController == null)
            return;
        // Without a player or artifact controller, only the rate is set. For example, at level 3
        // (rate 6) with artifact levels 1 and 2, the defense passed is 18.
        int num = 0;
        foreach (Skill skill in player.skillArtifactController.skillList)
        {
            num += skill.level;
        }
        SetRoleProperty("defense", K("rate").value * num);
    }

    protected override void OnSkillArtifactUpdate(string value)
    {
        UpdateLevel();
    }
}
