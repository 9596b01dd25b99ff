/*
 * K_AttackHitPR is set to 0.1 here. OnAttackHit collects enemy bodies within radius 10 of the
 * struck body and destroys every Palsy effect on them, counting each one. It then hurts every
 * collected body for AttactRate × count.
 */
using UnityEngine;

public class Skill_S1100008 : Skill 
{
    static public string Name { get { return "引雷针"; } }
    public override string valueTips
    { get { return $"普通攻击击中怪物时有概率吸收周围怪物身上{Buff.E(BuffEffectType.Palsy)}效果并造成爆炸，每吸收一个就会对周围造成{SN(Extension.P(K("AttactRate").value, 100f))}{hurtElement.E}伤害"; } }

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 0.1f;
        K("AttactRate").baseValue = 10 * level;
    }

    protected override void OnAttackHit(HurtData data)
    {
        var list = GetOverlapCircleBody(data.sufferBody.transform.position, 10f, role.enemy);
        int num = 0;
        foreach (var l in list)
        {
            foreach (var se in Buff.GetBuffEffect(l.role, BuffEffectType.Palsy))
            {
                se.Destroy();
                num++;
            }
        }
        // If no Palsy effect is found, no damage is dealt. With 3 effects at level 1, each body
        // takes 10 × 3 = 30.
        if (num > 0)
        {
            foreach (var l in list)
            {
                Hurt(l, K("AttactRate").value * num);
            }
        }
    }
}
