/// <summary>
/// Same as the frost version but keyed on a burning effect on the attacker: data.attack is lowered
/// by data.attack.M of "rate", which is 0.2 per level.
/// </summary>
public class Skill_S4040001 : Skill
{
    public static string Name { get { return "火焰同化"; } }
    public override string valueTips { get { return "受到带有燃烧怪物的攻击减少" + K("rate").value.P(100).T(); } }
    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.2f * level;
    }
    protected override void OnHurtSelf(HurtData data)
    {
        if (Buff.HasBuffEffect(data.attackRole, BuffEffectType.Burning))
            data.attack -= data.attack.M(K("rate").value);
    }
}
