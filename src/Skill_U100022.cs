/// <summary>
/// Attaches mapGunCriticalDamage at 1 per level, so level 3 gives 3; the tip reads it through
/// Extension.P.
/// </summary>
public class Skill_U100022 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("暴击伤害提高" + Extension.T(Extension.P(K("mapGunCriticalDamage").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("mapGunCriticalDamage", level * 1f);
    }
}
