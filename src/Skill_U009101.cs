/// <summary>
/// Sets isOnly and attaches time as 0.5 per level plus 1, so level 4 gives 3; the tip shows it.
/// </summary>
public class Skill_U009101 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("负面效果持续时间提高" + Extension.T(K("time").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("time", level * 0.5f + 1);
    }
}
