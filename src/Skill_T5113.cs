/// <summary>
/// Every cycle of 2, counts Froze effects on every body in bodyList and adds a buff of length 2
/// giving iceAttack of that count times K("attack").
/// </summary>
public class Skill_T5113 : EquipSkill
{
    public static string Name {
        get { return "冰块收集者"; }
    }

    public override string valueTips
    {
        get
        {
            return "场上每有一个冰冻效果，冰霜伤害提高" + SN(K("attack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        index = 3;
        // Example: level 2 gives 2, so three froze effects give 6.
        K("attack").baseValue = 1f + 0.5f * level;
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
            var list = Buff.GetBuffEffect(body.role, BuffEffectType.Froze);
            c += list.Count;
        }

        // This buff gets no id and no HasBuff check, unlike the id-keyed buffs in other equipment
        // skills.
        Buff buff = new Buff(this, 2);
        buff.SetProperty("iceAttack", K("attack").value * c);
        role.buffController.AddBuff(buff);
    }
}
