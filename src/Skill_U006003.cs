/// <summary>
/// Sets isOnly and maxLevel 20, then attaches interval1 at -0.12 per level, so level 10 gives -1.2.
/// </summary>
public class Skill_U006003 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("间隔时间缩短" + Extension.T(K("interval1").value) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        maxLevel = 20;
        SetAttachSkillProperty("interval1", -level * 0.12f);
    }

}
