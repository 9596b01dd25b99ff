#region 五星技能5 make
//击晕概率5% pr
public class Skill_U513005 : Skill
{
    public override string valueTips
    {
        get { return ("击晕概率提高" + K("pr").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // Stun chance pr gains 0.05 per level; level 6 attaches 0.30, which valueTips formats with
        // P(100).
        SetAttachSkillProperty("pr", level * 0.05f);

    }
}

#endregion
