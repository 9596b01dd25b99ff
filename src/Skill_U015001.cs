/// <summary>
/// Sets maxLevel 20 without setting isOnly, then attaches K_Cooldown at -0.3 per level, so level 20
/// gives -6.
/// </summary>
public class Skill_U015001 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("冷却时间减少" + Extension.T(K(K_Cooldown).value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        maxLevel = 20;
        SetAttachSkillProperty(K_Cooldown, -level * 0.3f);
    }
}
