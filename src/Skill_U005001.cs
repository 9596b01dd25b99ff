/// <summary>
/// Attaches attack_e at 0.5 per level, so level 4 gives 2; the tip reads it through Extension.P.
/// </summary>
public class Skill_U005001 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("结束分裂伤害提高" + Extension.T(Extension.P(K("attack_e").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attack_e", level * 0.5f);
    }
}
