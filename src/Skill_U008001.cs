/// <summary>
/// Sets isOnly and attaches time1 at 0.1 per level, so level 10 gives 1; the tip follows it with 秒.
/// </summary>
public class Skill_U008001 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("持续时间提高" + Extension.T(K("time1").value) + "秒  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("time1", level*0.1f);
    }
}
