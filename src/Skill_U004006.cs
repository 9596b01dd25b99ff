/// <summary>
/// Sets isOnly and maxLevel 20, then attaches AttackHitPR at 0.01 per level, so level 20 gives 0.2.
/// </summary>
public class Skill_U004006 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("触发概率增加" + Extension.T(Extension.P(K("AttackHitPR").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        maxLevel = 20;
        SetAttachSkillProperty("AttackHitPR", level * 0.01f);
    }
}
