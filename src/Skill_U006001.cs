/// <summary>
/// Sets isOnly and attaches count1 equal to the level, so level 2 gives 2; the tip shows it.
/// </summary>
public class Skill_U006001 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("数量提高" + Extension.T(K("count1").value) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("count1", level);
    }

}
