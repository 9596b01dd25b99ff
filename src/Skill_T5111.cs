/// <summary>
/// Every cycle of 2, counts Burning effects on every body in bodyList and adds a buff of length 2
/// giving fireAttack of that count times K("attack").
/// </summary>
public class Skill_T5111 : EquipSkill
{
    public static string Name {
        get { return "烈焰使者"; }
    }

    public override string valueTips
    {
        get
        {
            return "场上每有一个燃烧效果，火焰伤害提高" + SN(K("attack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        index = 2;
        // Example: level 2 gives 0.5, so three burning effects give 1.5.
        K("attack").baseValue = 0.1f + 0.2f * level;
        cycleTime = 2;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        // An empty bodyList adds no buff, but bodies with no effects still get a zero-valued buff.
        if (bodyList.Count == 0) return;
        float c = 0;
        foreach (Body body in bodyList)
        {
            var list = Buff.GetBuffEffect(body.role, BuffEffectType.Burning);
            c += list.Count;
        }

        // This buff gets no id and no HasBuff check, unlike the id-keyed buffs in other equipment
        // skills.
        Buff buff = new Buff(this, 2);
        buff.SetProperty("fireAttack", K("attack").value * c);
        role.buffController.AddBuff(buff);
    }
}
