//attackBlast
public class Skill_U513001 : Skill
{
    public override string valueTips
    {
        get { return ("冲击伤害提高" + K("attackBlast").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        // Half a point of attackBlast per level; level 2 gives 1.0, which valueTips formats with
        // P(100).
        SetAttachSkillProperty("attackBlast", level * 0.5f);
    }
}
