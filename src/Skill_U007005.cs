/// <summary>
/// Attaches criticalDamage1 at 1 per level, so level 4 gives 4; the tip reads it through
/// Extension.P.
/// </summary>
public class Skill_U007005 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("小球暴击伤害提高" + Extension.T(Extension.P(K("criticalDamage1").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("criticalDamage1", level * 1f);
    }
}
