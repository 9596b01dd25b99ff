/// <summary>
/// Attaches attack1 at 0.6 per level, so level 5 gives 3; the tip reads it back.
/// </summary>
public class Skill_U011000 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("伤害提高" + Extension.T(Extension.P(K("attack1").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attack1", level * 0.6f);
    }
}
