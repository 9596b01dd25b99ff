/// <summary>
/// Sets isOnly and maxLevel 10, then attaches radius1 at 0.5 per level, so level 10 gives 5.
/// </summary>
public class Skill_U011001 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("范围提高" + Extension.T(K("radius1").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        maxLevel = 10;
        SetAttachSkillProperty("radius1", level * 0.5f);
    }
}
