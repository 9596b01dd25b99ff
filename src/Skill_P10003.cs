/*
 * Sets SE.attack from level, with attack 0.2 and criticalDamage 0.5 per level, criticalChance 0
 * and speed 0.25, then calls Use. Level 3 gives 0.6 and 1.5.
 */
using UnityEngine;

public class Skill_P10003 : Skill
{
    public static string Name => "攻击3";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.attack.attack = 0.2f * level;
        SE.attack.criticalChance = 0f;
        SE.attack.criticalDamage = 0.5f * level;
        SE.attack.speed = 0.25f;
        SE.attack.Use();
    }

}
