/// <summary>
/// Sets isOnly and attaches life1 as 0.5 per level plus 1, so level 2 gives 2 and level 0 gives 1.
/// </summary>
public class Skill_U009005 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("球生命提高" + Extension.T(K("life1").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("life1", level * 0.5f + 1);
    }
}
