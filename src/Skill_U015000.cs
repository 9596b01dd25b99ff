/// <summary>
/// Attaches attack at 0.002 per level, so level 5 gives 0.01; the tip reads it through Extension.P.
/// </summary>
public class Skill_U015000 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("治疗提高" + Extension.T(Extension.P(K("attack").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attack", level * 0.002f);
    }
}
