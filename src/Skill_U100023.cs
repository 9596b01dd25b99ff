/// <summary>
/// Sets isOnly and maxLevel 20, then attaches K_Cooldown at -0.2 per level, so level 20 gives -4 in
/// the tip.
/// </summary>
public class Skill_U100023 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("冷却时间减少" + Extension.T(K(K_Cooldown).value) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        maxLevel = 20;
        SetAttachSkillProperty(K_Cooldown, -level * 0.2f);
    }
}
