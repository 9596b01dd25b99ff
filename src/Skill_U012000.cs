/// <summary>
/// Attaches attack1 at 0.8 per level, so level 5 gives 4; the tip reads it back.
/// </summary>
public class Skill_U012000 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("持续伤害提高" + Extension.T(Extension.P(K("attack1").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attack1", level * 0.8f);
    }
}
