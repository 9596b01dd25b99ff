/// <summary>
/// Sets isOnly and attaches boomRadius at 0.5 per level, so level 4 gives 2; the tip shows it.
/// </summary>
public class Skill_U007101 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("爆炸范围提高" + Extension.T(K("boomRadius").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("boomRadius", level * 0.5f);
    }
}
