/*
 * Sets SE.defense's maxHP to 0.2 plus 0.2 per level and its defense to 20 plus 5 per level. Level
 * 2 gives 0.6 and 30.
 */
using UnityEngine;

public class Skill_P10013 : Skill
{
    public static string Name => "防御3";

    public override string valueTips => SE.defense.tip ?? "";

    protected override void PropertyHandle()
    {
        SE.defense.maxHP = level * 0.2f + 0.2f;
        SE.defense.defense = level * 5 + 20;
        SE.defense.Use();
    }

}
