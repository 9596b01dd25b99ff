/// <summary>
/// Sets isOnly and attaches AttackHitPR at 0.01 per level, so level 10 gives 0.1; the tip reads it
/// through Extension.P.
/// </summary>
public class Skill_U100024 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("触发率提高" + Extension.T(Extension.P(K("AttackHitPR").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("AttackHitPR", level * 0.01f);
    }
}
