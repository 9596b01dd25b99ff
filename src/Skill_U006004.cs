/// <summary>
/// Sets isOnly and attaches criticalChance1 at 0.02 per level, so level 10 gives 0.2; the tip reads
/// it via Extension.P.
/// </summary>
public class Skill_U006004 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("小球暴击率提高" + Extension.T(Extension.P(K("criticalChance1").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("criticalChance1", level*0.02f);
    }
}
