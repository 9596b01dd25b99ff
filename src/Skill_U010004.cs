/// <summary>
/// Attaches criticalDamage at 1 per level, so level 3 gives 3; the tip reads it through
/// Extension.P.
/// </summary>
public class Skill_U010004 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("暴击伤害提高" + Extension.T(Extension.P(K("criticalDamage").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("criticalDamage", level * 1f);
    }
}
