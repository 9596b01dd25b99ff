/// <summary>
/// Attaches hp at 0.02 per level, so level 5 gives 0.1; the tip reads it back.
/// </summary>
public class Skill_U009104 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("生命吸收提高" + Extension.T(Extension.P(K("hp").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("hp", level * 0.02f);
    }
}
