/// <summary>
/// Attaches blastAttack at 0.5 per level, so level 2 gives 1; the tip reads it through Extension.P.
/// </summary>
public class Skill_U007002 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("物理冲击伤害提高" + Extension.T(Extension.P(K("blastAttack").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("blastAttack", level * 0.5f);
    }
}
