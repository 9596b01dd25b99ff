/// <summary>
/// Sets isOnly and attaches pr at 0.01 per level, so level 5 gives 0.05; the tip shows it.
/// </summary>
public class Skill_U007103 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("爆炸概率提高" + Extension.T(Extension.P(K("pr").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("pr", level * 0.01f);
    }
}
