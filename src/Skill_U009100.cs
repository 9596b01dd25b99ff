/// <summary>
/// Attaches attack at 0.5 per level, so level 4 gives 2; the tip reads it back.
/// </summary>
public class Skill_U009100 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("伤害提高" + Extension.T(Extension.P(K("attack").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attack", level * 0.5f);
    }
}
