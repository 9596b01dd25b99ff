/// <summary>
/// Sets isOnly and attaches count1 equal to the level, so level 3 gives 3; the tip shows it.
/// </summary>
public class Skill_U004002 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("链接次数提高" + Extension.T(K("count1").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("count1", level);
    }
}
