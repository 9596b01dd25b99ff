/// <summary>
/// When the target's role has a Froze effect, OnHurtEnemy multiplies the damage by AttactRate
/// itself (10 × level), not by 1 + rate. At level 2 a hit of 100 becomes 2000.
/// </summary>
public class Skill_S1100006 : Skill 
{
    static public string Name { get { return "凿冰器"; } }
    public override string valueTips
    { get { return $"当球撞击被{Buff.E(BuffEffectType.Froze)}的敌人时将其冰凿碎同时造成{SN(Extension.P(K("AttactRate").value, 100f))}{hurtElement.E}伤害"; } }

    protected override void PropertyHandle()
    {
        K("AttactRate").baseValue = 10 * level;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Froze))
        {
            data.attack = BigIntegerUtils.Multiply(data.attack, K("AttactRate").value);
        }
    }
}
