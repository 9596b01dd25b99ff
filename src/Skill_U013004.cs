/// <summary>
/// Attaches thunderResistance at -200 per level, so level 2 gives -400; the tip reads it back.
/// </summary>
public class Skill_U013004 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("闪电抗性额外减少" + Extension.T(K("thunderResistance").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("thunderResistance", -level * 200);
    }
}
