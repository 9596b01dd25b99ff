/*
 * Sets SE.attack's ballLife to a fixed 5 and its physical to 0.2 plus 0.1 per level, then applies
 * it with Use.
 */
using UnityEngine;
using DG.Tweening;

public class Skill_P10009 : Skill
{
    public static string Name => "攻击（物）";

    public override string valueTips => SE.attack.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.attack.ballLife = 5;
        SE.attack.physical = level * 0.1f + 0.2f;
        SE.attack.Use();
    }

}
