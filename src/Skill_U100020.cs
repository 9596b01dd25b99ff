/// <summary>
/// Attaches mapGunAttack at 0.3 per level, so level 10 gives 3; the tip reads it through
/// Extension.P.
/// </summary>
public class Skill_U100020 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("伤害提高" + Extension.T(Extension.P(K("mapGunAttack").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("mapGunAttack", level * 0.3f);
    }
}
