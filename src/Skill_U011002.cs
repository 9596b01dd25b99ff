/// <summary>
/// Sets isOnly and attaches frost at 0.05 per level, so level 4 gives 0.2; the tip reads it back.
/// </summary>
public class Skill_U011002 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("减速效果提高" + Extension.T(Extension.P(K("frost").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("frost", level * 0.05f);
    }
}
