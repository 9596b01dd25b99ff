/// <summary>
/// Attaches attack1 at 2 per level, so level 3 gives 6; the tip reads it back.
/// </summary>
public class Skill_U009000 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("伤害提高" + Extension.T(Extension.P(K("attack1").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attack1", level * 2f);
    }
}
