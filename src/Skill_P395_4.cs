using BigInt = System.Numerics.BigInteger;

public class Skill_P395_4 : Skill
{
    public static string Name
    {
        get
        {
            return "冰霜精通";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"对有冰霜效果的敌人造成伤害提高{K("rate").value.P().T()}";
        }
    }

    protected override void PropertyHandle()
    {
        // 0.5 per level, so level 1 gives 0.5.
        K("rate").baseValue = 0.5f * level;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Frost))
        {
            // M sets attack to its product with (1 + rate), so the bonus is added on top.
            data.attack = data.attack.M(1 + K("rate").value);
        }
    }
}
