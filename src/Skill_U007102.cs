/// <summary>
/// Attaches defense at -20 per level, so level 3 gives -60; the tip reads it back.
/// </summary>
public class Skill_U007102 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("爆炸防御减少" + Extension.T(K("defense").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("defense", -level * 20);
    }
}
