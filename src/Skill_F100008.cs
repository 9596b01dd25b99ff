/*
 * An auto-used skill with autoUse and autoUseWake set. Each use adds a 9999-second buff with
 * SetInvisible to the role, and the tooltip text is fixed.
 */
using Assets.Scripts.Manager.Skill;
using Assets.Scripts.Manager.Skill.Buffs;

[SkillInfo(SkillPartType.Fight, "F100", "F100008", 1)]
public class Skill_F100008 : Skill
{
    public static string Name { get { return "来去无踪"; } }

    public override string valueTips { get { return "获得隐身"; } }

    protected override void PropertyHandle()
    {
        // Both flags are needed for this skill to act without input.
        autoUse = true;
        autoUseWake = true;
    }

    protected override void UseHandle()
    {
        Buff buff = new Buff(this, 9999);
        buff.SetInvisible();
        role.buffController.AddBuff(buff);
    }
}
