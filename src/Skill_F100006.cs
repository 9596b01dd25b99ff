/*
 * An auto-used skill with autoUse and autoUseWake set. Each use adds a 9999-second buff with
 * SetIrresistible to the role, and the tooltip text is fixed.
 */
using Assets.Scripts.Manager.Skill;
using Assets.Scripts.Manager.Skill.Buffs;

[SkillInfo(SkillPartType.Fight, "F100", "F100006", 1)]
public class Skill_F100006 : Skill
{
    public static string Name { get { return "不可阻挡"; } }

    public override string valueTips { get { return "获得不可阻挡，无视所有控制"; } }

    protected override void PropertyHandle()
    {
        // Both flags must be set here, because the base cooldown is never set.
        autoUse = true;
        autoUseWake = true;
    }

    protected override void UseHandle()
    {
        Buff buff = new Buff(this, 9999);
        buff.SetIrresistible();
        role.buffController.AddBuff(buff);
    }
}
