/// <summary>
/// Equipment skill whose PropertyHandle sets the count property to 1 on the six skill ids C025030
/// to C025035.
/// </summary>
public class Skill_T5101 : EquipSkill
{
    public static string Name {
        get { return "巨大大化"; }
    }

    public override string valueTips
    {
        get
        {
            return "巨大化额外增加一个目标";
        }
    }

    protected override void PropertyHandle()
    {
        index = 1;

        // The card-controller refresh runs before the properties are set and is skipped when there
        // is no player. The properties are set either way.
        if (player != null)
        {
            UpdateSkillChange(player.skillCardController);
        }
        SetSkillProperty("C025030", "count", 1f);
        SetSkillProperty("C025031", "count", 1f);
        SetSkillProperty("C025032", "count", 1f);
        SetSkillProperty("C025033", "count", 1f);
        SetSkillProperty("C025034", "count", 1f);
        SetSkillProperty("C025035", "count", 1f);
    }
}
