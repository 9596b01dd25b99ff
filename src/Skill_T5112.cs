/// <summary>
/// Every cycle of 2, counts Frost effects on every body in bodyList and adds a buff of length 2
/// giving iceAttack of that count times K("attack").
/// </summary>
public class Skill_T5112 : EquipSkill
{
    public static string Name {
        get { return "霜寒涌动"; }
    }

    public override string valueTips
    {
        get
        {
            return "场上每有一个冰霜效果，冰霜伤害提高" + SN(K("attack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        index = 2;
        // Example: level 4 gives 0.5, so four frost effects give 2.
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
            var list = Buff.GetBuffEffect(body.role, BuffEffectType.Frost);
            c += list.Count;
        }

        // This buff gets no id and no HasBuff check, unlike the id-keyed buffs in other equipment
        // skills.
        Buff buff = new Buff(this, 2);
        buff.SetProperty("iceAttack", K("attack").value * c);
        role.buffController.AddBuff(buff);
    }
}
