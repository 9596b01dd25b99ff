/// <summary>
/// Attaches blastAttack at 0.3 per level, so level 10 gives 3; the tip reads it through
/// Extension.P.
/// </summary>
public class Skill_U008005 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("火焰冲击伤害提高" + Extension.T(Extension.P(K("blastAttack").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("blastAttack", level * 0.3f);
    }
}
