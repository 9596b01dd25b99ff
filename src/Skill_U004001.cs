/// <summary>
/// Sets isOnly and attaches reduction1 at 0.05 per level, so level 10 gives 0.5; the tip reads it
/// back.
/// </summary>
public class Skill_U004001 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("弹跳伤害提高" + Extension.T(Extension.P(K("reduction1").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("reduction1", level * 0.05f);
    }
}
