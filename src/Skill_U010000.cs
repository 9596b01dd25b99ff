/// <summary>
/// Attaches boomAttack at 0.8 per level, so level 5 gives 4; the tip reads it through Extension.P.
/// </summary>
public class Skill_U010000 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("伤害提高" + Extension.T(Extension.P(K("boomAttack").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("boomAttack", level * 0.8f);
    }
}
