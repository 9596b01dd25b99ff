/// <summary>
/// Attaches criticalDamage_e and criticalDamage_m each at 1 per level, so level 3 gives 3; only
/// criticalDamage_e feeds the tip.
/// </summary>
public class Skill_U005005 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("分裂球暴击伤害提高" + Extension.T(Extension.P(K("criticalDamage_e").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("criticalDamage_e", level * 1f);
        SetAttachSkillProperty("criticalDamage_m", level * 1f);
    }
}
