/// <summary>
/// Sets isOnly and attaches radius1 at 0.5 per level, with no maxLevel set, so level 6 gives 3.
/// </summary>
public class Skill_U012001 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("范围提高" + Extension.T(K("radius1").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("radius1", level * 0.5f);
    }
}
