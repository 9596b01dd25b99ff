/*
 * On each attack hit, sets off a boom at the struck body's effect point with radius 5 and attack
 * equal to level; 0.02 is stored as the hit-trigger chance.
 */
using UnityEngine;

public class Skill_S3200004 : Skill
{
    public static string Name => "巨型炸药";

    public override string valueTips => $"攻击时有概率触发爆炸";

    protected override void PropertyHandle()
    {
        this.K(K_AttackHitPR).baseValue = 0.02f;
        this.K("boomRadius").baseValue = 5;
        this.K("boomAttack").baseValue = level * 1;

        this.SE.boom.Init(this.K("boomRadius").value, this.K("boomAttack").value, 0, 0);
        this.SE.boom.effectObject = Effect.FireBoom1;
    }
    protected override void OnAttackHit(HurtData data)
    {
        SE.boom.Use(data.sufferBody.effectPoint);
    }
}
