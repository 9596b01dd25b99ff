/*
 * Fires an explosion through Use each time the attack-before hook runs, with 0.01 stored as that
 * hook's chance. PropertyHandle builds the explosion from the K values, so it must run before
 * UseHandle. AttackRate is 1 + 0.5 per level, which gives 2 at level 2.
 */
using UnityEngine;

public class Skill_S3200001 : Skill
{
    public static string Name => "潘多拉魔盒";

    public override string simpleTips => $"盒子和女人之间你毫不犹豫的选择了盒子";

    public override string valueTips => $"攻击时有小概率触发一个神奇的效果";

    protected override void PropertyHandle()
    {
        this.K(K_AttackBeforePR).baseValue = 0.01f;
        this.K("ContinueTime").baseValue = 3;
        this.K("HitInterval").baseValue = 0.2f;
        this.K("AttackRate").baseValue = 1 + level * 0.5f;

        this.SE.explosion.Init(K("HitInterval").value, K("AttackRate").value, 0, K("CriticalDamage").value, this.K("ContinueTime").value);
        this.SE.explosion.effectObject = "Effect/Skill/Boom/BigBoom1/Explosion";
    }
    protected override void OnAttackBefore()
    {
        Use();
    }
    protected override void UseHandle()
    {
        this.SE.explosion.Use();
    }
}
