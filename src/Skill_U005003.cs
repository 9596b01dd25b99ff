/// <summary>
/// Sets isOnly and attaches count_e at 0.01 per level, so level 5 gives 0.05; the tip shows it.
/// </summary>
public class Skill_U005003 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("碰撞分裂概率提高" + Extension.T(K("count_e").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("count_e", level * 0.01f);
    }
}
