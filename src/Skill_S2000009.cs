/*
 * Multiplies outgoing hits by 1 + attack × the player-to-target distance; with attack at its base
 * 1, a target 3 units away takes four times the damage.
 */
using UnityEngine;

public class Skill_S2000009 : Skill
{
    public static string Name => "键盘侠套件";

    public override string valueTips => $"你的攻击对目标随着距离增加而增加";

    protected override void PropertyHandle()
    {
        K("attack").baseValue = 1f;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        float d = Vector2.Distance(player.transform.position, data.sufferBody.transform.position);

        data.attack = data.attack.M(1 + K("attack").value * d);
    }
}
