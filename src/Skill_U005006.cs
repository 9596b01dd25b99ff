/// <summary>
/// Attaches count_m at 0.5 per level, so level 4 gives 2; the tip reads it back.
/// </summary>
public class Skill_U005006 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("分裂球碰撞分裂数量提高" + Extension.T(K("count_m").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("count_m", level * 0.5f);
    }
}
