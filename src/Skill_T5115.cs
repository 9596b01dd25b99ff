/// <summary>
/// Every cycle of 2, counts effects on every body in bodyList and adds a buff of length 2 whose
/// physicalAttack is that count times K("attack").
/// </summary>
public class Skill_T5115 : EquipSkill
{
    public static string Name {
        get { return "头晕目眩"; }
    }

    public override string valueTips
    {
        get
        {
            return "场上每有一个眩晕效果，物理伤害提高" + SN(K("attack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        index = 2;
        // Example: level 1 gives 0.2, so two stun effects give 0.4.
        K("attack").baseValue = 0.1f + 0.1f * level;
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
            // Counts Stun effects and scales physical attack by that count.
            var list = Buff.GetBuffEffect(body.role, BuffEffectType.Stun);
            c += list.Count;
        }

        // This buff gets no id and no HasBuff check, so each cycle adds a separate buff.
        Buff buff = new Buff(this, 2);
        buff.SetProperty("physicalAttack", K("attack").value * c);
        role.buffController.AddBuff(buff);
    }
}
