/*
 * K_AttackHitPR is set to 1 here, so OnAttackHit works on the Burning effects of the struck role.
 * For each such effect, the body takes the burn's attack × (buff currentTime / intervalTime) ×
 * AttactRate, where AttactRate is 10 × level. That burn's buff is then destroyed, so the burn is
 * used up in one hit.
 */
using System.Numerics;

public class Skill_S1100007 : Skill 
{
    static public string Name { get { return "灭火器"; } }
    public override string valueTips
    { get { return $"当球撞击被{Buff.E(BuffEffectType.Burning)}的敌人时，吞噬掉其{Buff.E(BuffEffectType.Burning)}效果并造成剩余时间的{Extension.T(Extension.P(K("AttactRate").value, 100f))}{hurtElement.E}伤害"; } }

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 1;
        K("AttactRate").baseValue = 10 * level;
    }

    protected override void OnAttackHit(HurtData data)
    {
        var list = Buff.GetBuffEffect(data.sufferBody.role, BuffEffectType.Burning);
        if (list.Count != 0)
        {
            foreach (var effect in list)
            {
                var burn = effect as BurningBuffEffect;
                // Example: attack 20, currentTime 3 and intervalTime 0.5 give 6 ticks and 120
                // damage. Multiplied by 10 at level 1, that is 1200.
                Hurt(data.sufferBody, BigIntegerExtensions.M(BigIntegerExtensions.M(burn.attack, burn.buff.currentTime / burn.intervalTime), K("AttactRate").value));
                burn.buff.Destroy(true);
            }
        }
    }
}
