/// <summary>
/// Attaches thunderTime equal to the level, so level 3 gives 3; the tip reads it back.
/// </summary>
public class Skill_U004005 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("闪电伤害持续时间增加" + Extension.T(K("thunderTime").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("thunderTime", level);
    }
}
