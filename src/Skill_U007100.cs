/// <summary>
/// Attaches boomAttack at 1 per level, so level 3 gives 3; the tip reads it through Extension.P.
/// </summary>
public class Skill_U007100 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("爆炸伤害提高" + Extension.T(Extension.P(K("boomAttack").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("boomAttack", level * 1f);
    }
}
