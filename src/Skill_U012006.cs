/// <summary>
/// Attaches fire at -0.05 per level, so level 4 gives -0.2; the tip reads it back.
/// </summary>
public class Skill_U012006 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("火抗额外降低" + Extension.T(Extension.P(K("fire").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("fire", -level * 0.05f);
    }
}
