/// <summary>
/// Equipment skill that gives all eight ids C004001 to C004008 the same count1 value, after
/// refreshing the player's card controller when a player exists.
/// </summary>
public class Skill_T5105 : EquipSkill
{
    public static string Name {
        get { return "电疗"; }
    }

    public override string valueTips
    {
        get
        {
            return "闪电链额外链接" + SN(K("count1").value) + "次";
        }
    }

    protected override void PropertyHandle()
    {
        index = 3;
        
        if (player != null)
        {
            UpdateSkillChange(player.skillCardController);
        }
        // Example: level 2 gives a base of 11. Each id then receives K("count1").value, which is
        // the figure the tip shows, rather than the raw base.
        K("count1").baseValue = 9 + level;
        SetSkillProperty("C004001", "count1", K("count1").value);
        SetSkillProperty("C004002", "count1", K("count1").value);
        SetSkillProperty("C004003", "count1", K("count1").value);
        SetSkillProperty("C004004", "count1", K("count1").value);
        SetSkillProperty("C004005", "count1", K("count1").value);
        SetSkillProperty("C004006", "count1", K("count1").value);
        SetSkillProperty("C004007", "count1", K("count1").value);
        SetSkillProperty("C004008", "count1", K("count1").value);
    }
}
