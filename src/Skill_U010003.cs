/// <summary>
/// Sets isOnly and attaches criticalChance at 0.05 per level, so level 4 gives 0.2; the tip reads
/// it back.
/// </summary>
public class Skill_U010003 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("暴击率提高" + Extension.T(Extension.P(K("criticalChance").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("criticalChance", level * 0.05f);
    }
}
