/// <summary>
/// In OnHurtEnemy, damage dealt to a target whose role carries a Palsy effect is multiplied by 1 +
/// Rate. At level 1 a hit of 50 becomes 100. Targets without Palsy keep their damage unchanged.
/// </summary>
public class Skill_S1100005 : Skill
{
    static public string Name { get { return "电灯泡"; } }
    public override string valueTips
    { get { return $"对被{Buff.E(BuffEffectType.Palsy)}的敌人造成额外{SN(Extension.P(K("Rate").value, 100f))}的{hurtElement.E}伤害"; } }

    protected override void PropertyHandle()
    {
        // The bonus on top of full damage: level 1 adds 100%, level 2 adds 200%.
        K("Rate").baseValue = 1f * level;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Palsy))
        {
            data.attack = BigIntegerUtils.Multiply(data.attack, 1 + K("Rate").value);
        }
    }
}
