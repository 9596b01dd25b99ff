/// <summary>
/// Sets isOnly and attaches AttackBeforePR at 0.01 per level, so level 10 gives 0.1; the tip reads
/// it back.
/// </summary>
public class Skill_U007001 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("概率提高" + Extension.T(Extension.P(K("AttackBeforePR").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("AttackBeforePR", level * 0.01f);
    }
}
