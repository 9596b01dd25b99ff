/// <summary>
/// Sets isOnly and attaches mapGunCriticalChance at 0.03 per level, so level 10 gives 0.3; the tip
/// reads it via Extension.P.
/// </summary>
public class Skill_U100021 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("暴击率提高" + Extension.T(Extension.P(K("mapGunCriticalChance").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("mapGunCriticalChance", level * 0.03f);

    }
}
