public class Skill_U005000 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("碰撞分裂伤害提高" + Extension.T(Extension.P(K("attack_m").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        // Adds 0.5 to attack_m per level, so level 4 gives 2.
        SetAttachSkillProperty("attack_m", level * 0.5f);
    }
}
