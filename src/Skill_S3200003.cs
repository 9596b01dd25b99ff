/*
 * Stores an 8-second cooldown and a 0.1 attack-before chance, and calls Use to start an earthquake
 * whose first setting is 0.35 + 0.2 per level.
 */
using UnityEngine;

public class Skill_S3200003 : Skill
{
    public static string Name => "大地图腾";

    public override string valueTips => $"攻击时有小概率触发大地的力量";

    protected override void PropertyHandle()
    {
        this.K(K_Cooldown).baseValue = 8;
        this.K(K_AttackBeforePR).baseValue = 0.1f;
        this.SE.earthquake.Init(level * 0.2f + 0.35f, 0.2f, 4);
    }
    protected override void OnAttackBefore()
    {
        Use();
    }
    protected override void UseHandle()
    {
        SE.earthquake.Use();
    }
}
