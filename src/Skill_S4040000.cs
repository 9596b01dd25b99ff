/// <summary>
/// When the owner is hurt by a role carrying a frost effect, subtracts data.attack.M of "rate" from
/// data.attack; "rate" is 0.2 per level, 0.4 at level 2.
/// </summary>
public class Skill_S4040000 : Skill
{
    public static string Name { get { return "冰霜同化"; } }
    public override string valueTips { get { return "受到带有冰霜怪物的攻击减少" + K("rate").value.P(100).T(); } }
    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.2f * level;
    }
    protected override void OnHurtSelf(HurtData data)
    {
        if (Buff.HasBuffEffect(data.attackRole, BuffEffectType.Frost))
            data.attack -= data.attack.M(K("rate").value);
    }
}
