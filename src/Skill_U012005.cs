/// <summary>
/// Attaches burningAttack at 1 per level, so level 3 gives 3; the tip reads it through Extension.P.
/// </summary>
public class Skill_U012005 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("燃烧伤害提高" + Extension.T(Extension.P(K("burningAttack").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("burningAttack", level * 1f);
    }
}
