/*
 * Grants a timed buff to attack, defense, attack speed, critical chance and critical damage when
 * the owner is hurt. PropertyHandle fills the values that UseHandle reads to build the buff.
 * OnHurtSelf calls Use when a check on the rate passes, or when the owner's HP ratio is under
 * hpRate. That hpRate starts at 0 here, and other skills can change it through SetSkillProperty.
 */
using static Extension;

public class Skill_L10013 : Skill
{
    public static new string Name { get { return "黄金鸡毛"; } }
    public override string valueTips
    {
        get
        {
            return "受到伤害有" + T(P(K("rate").value)) + "概率变为黄金鸡毛，攻击力提高"
                + T(P(K("attack").value))
                + "，防御力提高" + T(K("defense").value) + "，攻击力速度提高" + T(P(K("attackSpeed").value))
                + "，暴击率提高" + T(P(K("criticalChance").value))
                + "，暴击伤害提高" + T(P(K("criticalDamage").value))
                + "，持续" + T(K("time").value) + "秒，" + cooldownTip;
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K(K_Cooldown).baseValue = 10;
        K("rate").baseValue = 0.01f;
        K("time").baseValue = 5;
        // With base values, attack is 0.8 + 0.2 × level, so level 3 gives 1.4. At level 3, defense
        // is 300 + 600 = 900 and attack speed is 1.1.
        K("attack").baseValue = 0.8f + level * 0.2f;
        K("defense").baseValue = 300 + level * 200;
        K("attackSpeed").baseValue = 0.5f + 0.2f * level;
        K("criticalChance").baseValue = 0.3f;
        K("criticalDamage").baseValue = 1f + level * 0.5f;
        K("hpRate").baseValue = 0;
    }
    /// <summary>
    /// 使用处理
    /// </summary>
    protected override void UseHandle()
    {
        Buff buff = new Buff(this, K("time").value);
        buff.effectObject = Effect.GoldShield;
        buff.SetProperty("attack", K("attack").value, true);
        // Only defense passes false as the third argument. Its value is the flat 300 + 200 × level
        // figure rather than a fraction.
        buff.SetProperty("defense", K("defense").value, false);
        buff.SetProperty("attackSpeed", K("attackSpeed").value, true);
        buff.SetProperty("criticalChance", K("criticalChance").value, true);
        buff.SetProperty("criticalDamage", K("criticalDamage").value, true);
        role.buffController.AddBuff(buff);
    }
    /// <summary>
    /// 受到伤害自己
    /// </summary>
    /// <param name="data">Data.</param>
    protected override void OnHurtSelf(HurtData data)
    {
        if (K("rate").value.R())
        {
            Use();
        }
        // The two checks are separate, so a hit that passes the rate check while HP is below
        // hpRate calls Use twice.
        if (role.mainBody.hpRatio < K("hpRate").value)
        {
            Use();
        }
    }
}
