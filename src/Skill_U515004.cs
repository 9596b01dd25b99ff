#region 激情修复五星4 Skill_U515004
//防御10点提高 defenseBuff
public class Skill_U515004 : Skill
{
    public override string valueTips
    {
        get { return ("防御提高" + K("defenseBuff").value.T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        // Flat 10 defenseBuff per level; valueTips passes the raw value, 30 at level 3, to T()
        // without P(100).
        SetAttachSkillProperty("defenseBuff", level * 10);
    }
}
#endregion
