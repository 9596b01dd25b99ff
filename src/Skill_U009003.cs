/// <summary>
/// Attaches criticalChance1 at 0.05 per level without isOnly, so level 4 gives 0.2; the tip reads
/// it back.
/// </summary>
public class Skill_U009003 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("暴击率提高" + Extension.T(Extension.P(K("criticalChance1").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("criticalChance1", level * 0.05f);
    }
}
