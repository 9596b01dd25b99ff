#region make Skill_U515000
//attack
public class Skill_U515000 : Skill
{
    public override string valueTips
    {
        get { return ("治疗提高" + K("attack").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        // A much smaller step than the other skills: 0.001 per level, so level 20 adds only 0.02
        // to attack.
        SetAttachSkillProperty("attack", level*0.001f);
    }
}
#endregion
