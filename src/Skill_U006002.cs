/// <summary>
/// Sets isOnly and attaches life1 at 0.5 per level, so level 3 gives 1.5; the tip reads it back.
/// </summary>
public class Skill_U006002 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("球的生命提高" + Extension.T(K("life1").value) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("life1", level * 0.5f);
    }
}
